/*
 * Reads and writes the application's settings in the [Settings] section of one INI file, which the
 * factory supplies at construction. Each getter passes a default, so a missing key still yields a
 * value. Every member is virtual, and the protected constructor leaves the INI file unset, so a
 * derived class that uses that constructor must override each member it calls.
 */
using System;
using System.IO;
using XRite.Utility.Application;
using XRite.Utility.IniFile;

namespace ATSIICore
{
    /// <summary>
    /// The application's settings in ATS2.ini, section [Settings].
    /// </summary>
    public class ATS2IniFile
    {
        public const string FILE_NAME = "ATS2.ini";
        private const string SECTION = "Settings";

        /// <summary>
        /// Null when the protected constructor was used; any member below that is not overridden
        /// then throws on its first call.
        /// </summary>
        private readonly INIFile m_iniFile;

        public ATS2IniFile(INIFileFactory iniFileFactory)
        {
            m_iniFile = iniFileFactory.CreateINIFile(FILE_NAME);
        }

        protected ATS2IniFile()
        {
        }

        /// <summary>Not 0 where the first units of a perfecting press print the bottom.</summary>
        public virtual int GetPerfectingStartOnBottom()
        {
            return m_iniFile.GetInt(SECTION, "PerfectingStartOnBottom", 0);
        }

        public virtual string GetImportFileDirectory()
        {
            return m_iniFile.GetString(SECTION, "ImportDirectory", "");
        }

        /// <summary>Remembers the folder of the file imported last.</summary>
        public virtual void SetImportFileDirectory(string fileName)
        {
            // Only the directory part of the path is stored, so for a path such as dir\job.txt the
            // key gets dir.
            m_iniFile.SetString(SECTION, "ImportDirectory", Path.GetDirectoryName(fileName));
        }

        public virtual bool IsDensityOnly()
        {
            // Any non-zero stored value, including a negative one, counts as true.
            return m_iniFile.GetInt(SECTION, "DensityOnly", 0) != 0;
        }

        public virtual EApplicationType GetApplicationType()
        {
            // Parsing ignores case, so a stored "scanlab" is accepted; a value that names no
            // EApplicationType member makes Enum.Parse throw ArgumentException, and "ScanLab" is
            // used only when the key is absent.
            return (EApplicationType)Enum.Parse(typeof(EApplicationType), m_iniFile.GetString(SECTION, "ApplicationType", "ScanLab"), true);
        }
    }
}
