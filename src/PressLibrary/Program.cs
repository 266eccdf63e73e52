/*
 * Starts the press library application. It picks and creates the data folder and reads the
 * application type from the ATS2 ini file there. It then builds a window with an action bar above
 * a list of press names and passes these views, the library model, the unit system and the
 * ini-based settings readers to a PressLibraryController. Finally it runs the message loop on the
 * window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.Help;
using LibraryUI;
using PressEditor;
using PressLibrary.Data;
using PressLibrary.UI;
using XRite.Utility.IniFile;
using XRite.Utility.Units;

namespace PressLibrary
{
    public static class Program
    {
        /// <summary>
        /// Zone count and zone width limits handed to the controller.
        /// </summary>
        private const int MAX_ZONES = 100;
        private const int MIN_ZONES = 1;
        private const int MAX_ZONE_WIDTH = 100;
        private const int MIN_ZONE_WIDTH = 1;

        /// <summary>
        /// Starts the press library on the data folder given (by default one in the user's application data),
        /// which holds ATS2.ini and the press library file.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // The first command-line argument overrides the folder; otherwise PressLibrary under
            // the roaming application data folder is used. CreateDirectory does nothing for an
            // existing folder and also creates missing parents.
            string dataFolder = args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PressLibrary");
            Directory.CreateDirectory(dataFolder);

            INIFileFactory iniFileFactory = new INIFileFactory(dataFolder);
            ATS2IniFile ats2IniFile = new ATS2IniFile(iniFileFactory);
            // Static state, set here before the controller and its helpers are built.
            ApplicationOptions.ApplicationType = ats2IniFile.GetApplicationType();

            Form window = new Form();
            window.Text = ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("PressLibrary.Name");
            window.Size = new Size(800, 600);
            LibraryUserControl list = new LibraryUserControl();
            list.Dock = DockStyle.Fill;
            EditorActionsView actions = new EditorActionsView();
            actions.Dock = DockStyle.Top;
            // WinForms docks in reverse z-order, so the top bar, added last, takes its strip first
            // and the fill list gets the rest.
            window.Controls.Add(list);
            window.Controls.Add(actions);

            new PressLibraryController(list,
                                       actions,
                                       new PressLibraryModel(new PressDataSourceFactory(dataFolder)),
                                       new InkWellsCalculator(new ApplicationOptions()),
                                       new PressLibraryShower(window),
                                       HelpHelper.CreateHelpEvent(typeof(Program), window, "PressLibrary\\PL_Library.htm"),
                                       MAX_ZONES,
                                       MIN_ZONES,
                                       MAX_ZONE_WIDTH,
                                       MIN_ZONE_WIDTH,
                                       UnitSystem.GetSystemUnit(),
                                       new ConfigurationSettingsFromIniFile(ats2IniFile),
                                       iniFileFactory,
                                       ats2IniFile,
                                       new InstrumentOptions(iniFileFactory),
                                       new PressToolOptionsFromIniFile(iniFileFactory));
            // Blocks until the window closes.
            Application.Run(window);
        }
    }
}
