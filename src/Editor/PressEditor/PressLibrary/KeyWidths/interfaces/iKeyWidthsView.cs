/*
 * Declares a key widths view that supplies the zone count and widths, displays a total width it
 * never reads back, and signals input changes.
 */
namespace PressLibrary.KeyWidths
{
  using XRite.Utility;

  public interface IKeyWidthsView
  {
    event GenericEventHandler UserInputChanged;

    decimal AlleyZoneWidth
    {
      get;
      set;
    }

    decimal ZoneWidth
    {
      get;
    }

    decimal TotalPressWidth
    {
      set;
    }

    decimal NumberOfZones
    {
      get;
    }

    void SetAlleyZoneWidthVisible(bool value);
  }
}
