// Working replacement for the maker's XRite utility framework (stubs/): units of length.
namespace XRite.Utility.Units
{
    public interface IUnit
    {
        string getName();

        string getLongLabel();

        IUnit getMetricImperialEquivalent();

        string getShortLabel();

        /// <summary>How many of the base unit (the metre) one of this unit is.</summary>
        double getConversionFactor();
    }

    public class Millimeter : IUnit
    {
        public static readonly Millimeter Self = new Millimeter();

        private Millimeter()
        {
        }

        public string getName()
        {
            return "Millimeter";
        }

        public string getLongLabel()
        {
            return "millimeters";
        }

        public IUnit getMetricImperialEquivalent()
        {
            return this;
        }

        public string getShortLabel()
        {
            return "mm";
        }

        public double getConversionFactor()
        {
            return 0.001;
        }
    }

    public class Length
    {
        private readonly double m_value;
        private readonly IUnit m_unit;

        public Length(double value, IUnit unit)
        {
            m_value = value;
            m_unit = unit;
        }

        public double getValueAs(IUnit unit)
        {
            return m_value * m_unit.getConversionFactor() / unit.getConversionFactor();
        }
    }

    public static class UnitSystem
    {
        /// <summary>The unit the application shows lengths in.</summary>
        public static IUnit GetSystemUnit()
        {
            return Millimeter.Self;
        }
    }
}
