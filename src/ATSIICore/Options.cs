using XRite.Utility.IniFile;

namespace ATSIICore
{
    /// <summary>The instrument's options, kept in the application's INI files.</summary>
    public class InstrumentOptions
    {
        public InstrumentOptions(INIFileFactory iniFileFactory)
        {
        }
    }

    public interface IMeasurementOptions
    {
    }

    /// <summary>The measurement options of the press tool, kept in the application's INI files.</summary>
    public class PressToolOptionsFromIniFile : IMeasurementOptions
    {
        public PressToolOptionsFromIniFile(INIFileFactory iniFileFactory)
        {
        }
    }
}
