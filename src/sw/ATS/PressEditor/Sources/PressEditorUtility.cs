namespace PressEditor
{
  /// <summary>
  /// Summary description for PressEditorUtility.
  /// </summary>
  public class PressEditorUtility
  {
    /* Find the next lower even value (at least 2) for super perfecting press. If the value is already
     * an even value, then return the value        
     */
    public static int GetLowestEvenNumberForSuperPerfectingPress(int i)
    {
      // Zero and one are raised to 2, the smallest count allowed.
      if (i == 0 || i == 1)
        return 2;

      // Integer division drops the remainder, so 7 gives 6 and 8 stays 8.
      return (i / 2) * 2;
    }
  }
}
