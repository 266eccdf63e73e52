/*
 * Puts the density-only flag and the Belrero check behind IConfigurationSettings;
 * ConfigurationSettingsFromIniFile passes each question to ATS2IniFile on every call instead of
 * keeping its own copy.
 */
using XRite.Utility.Application;

namespace ATSIICore
{
    public enum EApplicationMode
    {
        Spectral,
        DensityOnly
    }

    public interface IConfigurationSettings
    {
        bool IsDensityOnly();

        bool IsBelreroApplication();
    }

    /// <summary>
    /// The configuration read from ATS2.ini.
    /// </summary>
    public class ConfigurationSettingsFromIniFile : IConfigurationSettings
    {
        private readonly ATS2IniFile m_ats2IniFile;

        public ConfigurationSettingsFromIniFile(ATS2IniFile ats2IniFile)
        {
            m_ats2IniFile = ats2IniFile;
        }

        public bool IsDensityOnly()
        {
            return m_ats2IniFile.IsDensityOnly();
        }

        public bool IsBelreroApplication()
        {
            // Any exception GetApplicationType throws for an unknown stored type name reaches the
            // caller unchanged.
            return m_ats2IniFile.GetApplicationType() == EApplicationType.Belrero;
        }
    }
}
