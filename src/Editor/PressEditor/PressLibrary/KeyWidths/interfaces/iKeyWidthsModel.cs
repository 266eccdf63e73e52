/*
 * Declares a key widths model that exposes total press width and alley zone width as read-only
 * values, with a separate update event for each.
 */
namespace PressLibrary.KeyWidths
{
  using XRite.Utility;

  public interface IKeyWidthsModel
  {
    event GenericEventHandler AlleyZoneUpdate;

    event GenericEventHandler TotalWidthUpdate;

    decimal TotalPressWidth
    {
      get;
    }

    decimal AlleyZoneWidth
    {
      get;
    }

    bool IsAlleyZoneWidthVisible { get; }

    void Initialize(decimal zoneWidth, decimal alleyZoneWidth);

    /// <summary>
    /// The zone count is a decimal, matching the view's NumberOfZones.
    /// </summary>
    void SetInformation(decimal zones, decimal zoneWidth, decimal alleyZoneWidth);
  }
}
