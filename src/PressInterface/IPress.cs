/*
 * Read-only view of a press definition: name, comments, ink units, type and zone geometry.
 */
namespace PressInterface
{
    public interface IPress
    {
        string GetPressName();

        string GetPressComments();

        int GetInkUnits();

        EPressType GetPressType();

        int ZoneCount { get; }

        double ZoneWidth { get; }

        bool UseTopZoneAscending();
    }
}
