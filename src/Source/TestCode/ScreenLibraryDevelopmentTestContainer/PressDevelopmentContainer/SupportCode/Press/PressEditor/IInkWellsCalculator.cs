/*
 * Contract giving per-side ink well and overall ink unit limits, with a method to set the press
 * type.
 */
namespace PressEditor
{
    using PressInterface;

    public interface IInkWellsCalculator
    {
        void SetPressType(EPressType pressType);

        int MaximumInkWellsPerSide { get; }

        int MinInkUnits { get; }

        int MaxInkUnits { get; }
    }
}
