/*
 * Keeps in-memory INI files keyed by directory and file name, so asking twice for the same pair
 * returns the same object, and values written through one reader are seen by the next.
 */
using System.Collections.Generic;
using XRite.Utility.IniFile;

namespace ATSIICore
{
    /// <summary>
    /// Test helper: INI files held in memory, one a name.
    /// </summary>
    public class TestingINIFileFactory : INIFileFactory
    {
        private readonly Dictionary<string, INIFile> m_files = new Dictionary<string, INIFile>();

        public override INIFile CreateINIFileWithSpecifiedDirectory(string directory, string fileName)
        {
            // For directory "a" and file "b.ini" the key is "a/b.ini".
            string key = directory + "/" + fileName;
            INIFile file;
            if (!m_files.TryGetValue(key, out file))
            {
                file = new INIFile(null);
                m_files[key] = file;
            }
            return file;
        }
    }
}
