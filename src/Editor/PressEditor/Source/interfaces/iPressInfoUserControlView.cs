/*
 * Declares a press info control view that holds ink count, item name, press type and ink unit
 * limits, and raises events for ink count changes and press type selection.
 */
namespace PressEditor
{
  using PressInterface;

  public interface IPressInfoUserControlView
  {
    event System.Action NumberInkUnitsChanged;

    event System.Action<EPressType> PressTypeSelected;

    decimal NumberOfInks
    {
      get;
      set;
    }

    string ItemName
    {
      get;
      set;
    }

    EPressType PressType
    {
      get;
      set;
    }

    /// <summary>
    /// Unlike the decimal members, this takes an int.
    /// </summary>
    void SetPerfectingStartOnBottom(int value);

    decimal MaxInkUnits
    {
      get;
      set;
    }

    decimal MinInkUnits
    {
      get;
      set;
    }
  }
}
