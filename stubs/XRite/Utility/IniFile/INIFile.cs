// Working replacement for the maker's XRite utility framework (stubs/): INI files and the factory that opens them.
using System;
using System.Collections.Generic;
using System.IO;

namespace XRite.Utility.IniFile
{
    /// <summary>
    /// An INI file of [sections] with key=value lines. A file with no path is held in memory only.
    /// </summary>
    public class INIFile
    {
        private readonly string m_path;
        private readonly Dictionary<string, Dictionary<string, string>> m_sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public INIFile(string path)
        {
            m_path = path;
            if (path == null || !File.Exists(path))
            {
                return;
            }

            Dictionary<string, string> section = null;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = GetSection(line.Substring(1, line.Length - 2).Trim(), true);
                }
                else if (section != null && line.Contains("=") && !line.StartsWith(";"))
                {
                    int i = line.IndexOf('=');
                    section[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
        }

        public string FilePath
        {
            get { return m_path; }
        }

        public bool HasSection(string section)
        {
            return m_sections.ContainsKey(section);
        }

        public string GetString(string section, string key, string defaultValue)
        {
            Dictionary<string, string> values = GetSection(section, false);
            string value;
            return values != null && values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public int GetInt(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetString(section, key, null), out value) ? value : defaultValue;
        }

        /// <summary>Sets a value and writes the file (if it has a path).</summary>
        public void SetString(string section, string key, string value)
        {
            GetSection(section, true)[key] = value;
            if (m_path == null)
            {
                return;
            }

            using (StreamWriter writer = new StreamWriter(m_path))
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> s in m_sections)
                {
                    writer.WriteLine("[" + s.Key + "]");
                    foreach (KeyValuePair<string, string> pair in s.Value)
                    {
                        writer.WriteLine(pair.Key + "=" + pair.Value);
                    }
                }
            }
        }

        private Dictionary<string, string> GetSection(string name, bool create)
        {
            Dictionary<string, string> section;
            if (!m_sections.TryGetValue(name, out section) && create)
            {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                m_sections[name] = section;
            }
            return section;
        }
    }

    /// <summary>
    /// Opens the application's INI files: by name in its own folder, or in a given folder.
    /// </summary>
    public class INIFileFactory
    {
        private readonly string m_directory;

        public INIFileFactory(string directory)
        {
            m_directory = directory;
        }

        protected INIFileFactory()
        {
        }

        public virtual INIFile CreateINIFile(string fileName)
        {
            return CreateINIFileWithSpecifiedDirectory(m_directory, fileName);
        }

        public virtual INIFile CreateINIFileWithSpecifiedDirectory(string directory, string fileName)
        {
            return new INIFile(Path.Combine(directory, fileName));
        }
    }
}
