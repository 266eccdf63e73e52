using System.IO;

namespace PressLibrary.Data
{
    /// <summary>
    /// Opens the press library of the data folder, and other press files.
    /// </summary>
    public class PressDataSourceFactory
    {
        public const string LIBRARY_FILE_NAME = "PressLibrary.pss";

        private readonly string m_strDataFolder;

        public PressDataSourceFactory(string strDataFolder)
        {
            m_strDataFolder = strDataFolder;
        }

        /// <summary>The press library: a .pss file in the data folder.</summary>
        public PressDataSource CreateTemplatePressDataSource()
        {
            return CreateXMLPressDataSource(Path.Combine(m_strDataFolder, LIBRARY_FILE_NAME));
        }

        public XMLPressDataSource CreateXMLPressDataSource(string strFileName)
        {
            return new XMLPressDataSource(strFileName);
        }
    }
}
