/*
 * Holds top and bottom visibility flags and a number for one ink well.
 */
using PressInterface;
namespace PressEditor
{
  public struct TPressInkWellInfo
  {
    public bool m_bTopVisible;
    public bool m_bBottomVisible;
    public int m_iInkWellNum;
  }
}
