/*
 * Contract for the press info model: name, ink unit count, press type, ink unit limits and the
 * perfecting start-on-bottom number, plus events for data and ink well limit changes.
 */
namespace PressEditor
{
    using PressInterface;
    using XRite.Utility;

    public interface IPressInfoUserControlModel
    {
        event GenericEventHandler UpdateDataEvent;

        event GenericEventHandler InkWellLimitsChangedEvent;

        string Name { get; set; }

        int InkUnits { get; set; }

        EPressType PressType { get; set; }

        int MaxInkUnitsPerSide { get; }

        int MaxInkUnits { get; }

        int MinInkUnits { get; }

        void ValidateNumberOfInkUnits(int inks);

        int GetPerfectingStartOnBottom();
    }
}
