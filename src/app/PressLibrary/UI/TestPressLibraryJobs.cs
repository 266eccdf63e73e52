/*
 * Runs each library job end to end through PressLibraryController. Start wires up the real list
 * control, a mock action view, the model over a temporary data folder, and UserShower, which
 * answers every dialog. Each test queues answers before it clicks an action. The shower dequeues
 * one answer for each dialog in the order the controller opens them, so the queued order must
 * match the dialogs of the job. Form answers are Action<Form> delegates that type into and click
 * the real form. TearDown checks that every queued answer was used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Editors;
using LibraryUI;
using NUnit.Framework;
using PressEditor;
using PressInterface;
using PressLibrary.Data;
using XRite.Help.UI;
using XRite.Utility.IniFile;
using XRite.Utility.Units;

namespace PressLibrary.UI
{
    /// <summary>
    /// Each job of the library as the user runs it: the real controller, model and data files of a
    /// temporary data folder, with a shower that answers the dialogs the way the user does.
    /// </summary>
    [TestFixture]
    public class TestPressLibraryJobs
    {
        /// <summary>Answers each dialog, message box and file dialog with the next answer given.</summary>
        private class UserShower : PressLibraryShower
        {
            /// <summary>
            /// Form dialogs take an Action&lt;Form&gt;, yes/no questions a bool, yes/no/cancel
            /// questions a DialogResult, and file dialogs a string. A null string means the user
            /// cancelled. An answer of the wrong type fails its cast, and an empty queue throws on
            /// Dequeue.
            /// </summary>
            public readonly Queue<object> Answers = new Queue<object>();
            /// <summary>
            /// Collects the text of every message, error and question shown, so tests can count and
            /// check them.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public UserShower() : base(null)
            {
            }

            /// <summary>
            /// The form is never shown. The queued action works its controls, and the result is
            /// whatever DialogResult the clicked buttons left on the form.
            /// </summary>
            public override DialogResult PopupDialogAndBlock(Form form)
            {
                ((Action<Form>)Answers.Dequeue())(form);
                return form.DialogResult;
            }

            public override void PopupMessageBox(string message)
            {
                Messages.Add(message);
            }

            public override void PopupErrorMessageBox(Exception ex)
            {
                Messages.Add(ex.Message);
            }

            public override bool PopupYesNoMessageBox(string message, string title)
            {
                Messages.Add(message);
                // The question text is recorded before the answer is taken, so asked questions add
                // to Messages too.
                return (bool)Answers.Dequeue();
            }

            public override DialogResult PopupYesNoCancelMessageBox(string message, string title)
            {
                Messages.Add(message);
                return (DialogResult)Answers.Dequeue();
            }

            public override string PopupImportFileDialog(string fileFilter, string libraryType, string importDirectory)
            {
                return (string)Answers.Dequeue();
            }

            public override string PopupExportFileDialogWithDefaultFileName(string fileFilter, string strDefaultFileName)
            {
                return (string)Answers.Dequeue();
            }
        }

        private string m_folder;
        private UserShower m_shower;
        private EditorActionsViewMock m_actions;
        private LibraryUserControl m_list;
        private PressLibraryController m_controller;

        [SetUp]
        public void SetUp()
        {
            m_folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(m_folder);
            // Every test starts with a four-unit press named "Taken" in the library; it serves as
            // the name clash in several jobs.
            Store(PressFactory.Create("Taken", "", EPressType.CMYK, 4, 30, 30, 20, true, true, 2));
        }

        [TearDown]
        public void TearDown()
        {
            // An answer left over means the job opened fewer dialogs than the test expected.
            Assert.AreEqual(0, m_shower.Answers.Count, "answers left");
            Directory.Delete(m_folder, true);
        }

        private void Start()
        {
            // The INI files and the press library share the same temporary folder.
            INIFileFactory iniFileFactory = new INIFileFactory(m_folder);
            ATS2IniFile ats2IniFile = new ATS2IniFile(iniFileFactory);
            m_shower = new UserShower();
            m_actions = new EditorActionsViewMock();
            m_list = new LibraryUserControl();
            // The list shows the library as it was when this controller was built, so presses that
            // must be listed are stored before Start.
            m_controller = new PressLibraryController(m_list, m_actions, new PressLibraryModel(new PressDataSourceFactory(m_folder)),
                new InkWellsCalculator(new ApplicationOptions()), m_shower, new HelpEvent(), 100, 1, 100, 1, Millimeter.Self,
                new ConfigurationSettingsFromIniFile(ats2IniFile), iniFileFactory, ats2IniFile,
                new InstrumentOptions(iniFileFactory), new PressToolOptionsFromIniFile(iniFileFactory));
        }

        private void Store(Press press)
        {
            // Writes straight to the library file without going through the controller. It is used
            // to seed presses and, in the export test, to change "Taken" behind the controller's
            // back.
            new PressDataSourceFactory(m_folder).CreateTemplatePressDataSource().StorePress(press);
        }

        private Press Load(string name)
        {
            return new PressDataSourceFactory(m_folder).CreateTemplatePressDataSource().LoadPress(name);
        }

        private ListBox List
        {
            get { return (ListBox)TestUser.Find(m_list, "m_lstItems"); }
        }

        private string Listed()
        {
            // Joins the listed names with commas, or gives "" when the list is empty.
            return string.Join(",", new ArrayList(List.Items).ToArray());
        }

        private void Select(string name)
        {
            // Selecting through the ListBox lets the controller react as it does to a user; the
            // action flags follow the selection.
            List.SelectedIndex = List.Items.IndexOf(name);
        }

        private void Answer(params object[] answers)
        {
            foreach (object answer in answers)
            {
                m_shower.Answers.Enqueue(answer);
            }
        }

        /// <summary>The user fills the create dialog and presses Next.</summary>
        private static Action<Form> CreateDialog(string name, string pressTypeRadio, string inkUnits)
        {
            // TestUser.Type ends by raising Leave, so each value is committed as if the user
            // tabbed away. A null radio name keeps the dialog's current press type.
            return form =>
            {
                TestUser.Type(TestUser.Find(form, "_edtbxName"), name);
                if (pressTypeRadio != null)
                {
                    TestUser.Click(TestUser.Find(form, pressTypeRadio));
                }
                TestUser.Type(TestUser.Find(form, "_edtbxNumberInkUnits"), inkUnits);
                TestUser.Click(TestUser.Find(form, "m_btnNext"));
            };
        }

        /// <summary>The user types a name into the name dialog and presses Next.</summary>
        private static Action<Form> NameDialog(string name)
        {
            return form =>
            {
                TestUser.Type(TestUser.Find(form, "m_edtbxName"), name);
                TestUser.Click(TestUser.Find(form, "m_btnNext"));
            };
        }

        /// <summary>The user types into the Press Editor's boxes, then presses Save or closes it.</summary>
        private static Action<Form> PressEditor(bool save, params string[] boxesAndValues)
        {
            return form =>
            {
                // boxesAndValues alternates a control name and the text to type into it.
                for (int i = 0; i < boxesAndValues.Length; i += 2)
                {
                    TestUser.Type(TestUser.Find(form, boxesAndValues[i]), boxesAndValues[i + 1]);
                }
                TestUser.Click(TestUser.Find(form, save ? "m_btnSave" : "m_btnClose"));
            };
        }

        [Test]
        public void TestTheWindowListsThePressesOfTheDataFolder()
        {
            Store(PressFactory.Create("Komori", "", EPressType.CMYK, 4, 30, 30, 20, true, true, 2));
            Start();
            Assert.AreEqual("Taken,Komori", Listed());
            // Nothing is selected after Start, so Edit is disabled.
            Assert.IsFalse(m_actions.EditEnabled);

            Select("Komori");
            Assert.IsTrue(m_actions.EditEnabled && m_actions.DeleteEnabled && m_actions.ExportEnabled);
        }

        [Test]
        public void TestCreateRefusesAnEmptyAndATakenNameThenSavesTheNewPress()
        {
            Start();
            // One create takes four answers. The empty name is refused and the dialog comes back,
            // then "Taken" is refused, then "Komori" is accepted and the editor opens. The
            // perfecting choice is made only in the first attempt, yet the saved press is
            // perfecting.
            Answer(CreateDialog("", "_rdPerfecting", "12"),
                   CreateDialog("Taken", null, "12"),
                   CreateDialog("Komori", null, "12"),
                   PressEditor(true, "m_btnNumberOfZones", "40", "m_btnZoneWidth", "30", "m_btnAlleyZoneWidth", "35"));
            m_actions.ClickCreate();

            Assert.AreEqual("Taken,Komori", Listed());
            Assert.AreEqual("Komori", List.SelectedItem);
            PressPerfected press = (PressPerfected)Load("Komori");
            Assert.AreEqual(EPressType.ePressTypePerfecting, press.GetPressType());
            Assert.AreEqual(12, press.GetInkUnits());
            // Twelve ink units give a tumbler at 6, the midpoint.
            Assert.AreEqual(6, press.TumblerLocation);
            Assert.AreEqual(40, press.ZoneCount);
            // 40 zones give 2 × 35 alley + 38 × 30 = 1210.
            Assert.AreEqual(1210, press.PressSize);
        }

        [Test]
        public void TestHelpInTheCreateDialog()
        {
            Start();
            Answer(new Action<Form>(form =>
            {
                // This answer shows the form for real so that its help button can open a modal
                // dialog. It then cancels, and no press is added.
                form.Show();
                Assert.AreEqual("Help", TestUser.ClickAndCloseDialog(form.Controls["m_btnHelp"]));
                TestUser.Click(TestUser.Find(form, "m_btnCancel"));
            }));
            m_actions.ClickCreate();
            Assert.AreEqual("Taken", Listed());
        }

        [Test]
        public void TestLaunchCreateSequenceCreatesASuperPerfectingPressWithAnEvenInkCount()
        {
            Start();
            // LaunchCreateSequence returns the new press's name. Seven ink units for blanket to
            // blanket are stored as 6.
            Answer(CreateDialog("SP", "_rdBlanketToBlanket", "7"), PressEditor(true));
            Assert.AreEqual("SP", m_controller.LaunchCreateSequence(null));

            Assert.AreEqual(6, Load("SP").GetInkUnits());
            Assert.IsInstanceOf(typeof(PressSuperPerfected), Load("SP"));
        }

        [Test]
        public void TestEditSavesTheChangesAndClosingWithoutSaveKeepsThePress()
        {
            Start();
            Select("Taken");
            Answer(PressEditor(false, "m_btnNumberOfZones", "40"));
            m_actions.ClickEdit();
            // Closing without Save leaves the stored zone count at 20.
            Assert.AreEqual(20, Load("Taken").ZoneCount);

            Answer(PressEditor(true, "m_btnNumberOfZones", "40", "m_btnTotalNumberOfInks", "20"));
            m_actions.ClickEdit();
            Assert.AreEqual(40, Load("Taken").ZoneCount);
            // The 20 typed ink units are saved as 16, the number ApplicationOptions gives as its
            // maximum.
            Assert.AreEqual(16, Load("Taken").GetInkUnits());
        }

        [Test]
        public void TestDuplicateSavesACopyUnderTheNewName()
        {
            Start();
            Select("Taken");
            // Duplicate first asks for a name, then opens the editor on the copy.
            Answer(NameDialog("Copy"), PressEditor(true));
            m_actions.ClickDuplicate();

            Assert.AreEqual("Taken,Copy", Listed());
            Assert.AreEqual(4, Load("Copy").GetInkUnits());
        }

        [Test]
        public void TestRename()
        {
            Start();
            Select("Taken");
            Answer(NameDialog("Renamed"));
            m_actions.ClickRename();

            Assert.AreEqual("Renamed", Listed());
            Assert.AreEqual("Renamed", List.SelectedItem);
        }

        [Test]
        public void TestDeleteAsksFirst()
        {
            Start();
            Select("Taken");
            // Answering no to the question leaves the press in place; answering yes deletes it,
            // and with nothing left selected Delete becomes disabled.
            Answer(false);
            m_actions.ClickDelete();
            Assert.AreEqual("Taken", Listed());

            Answer(true);
            m_actions.ClickDelete();
            Assert.AreEqual("", Listed());
            Assert.IsFalse(m_actions.DeleteEnabled);
        }

        [Test]
        public void TestExportedPressImportsBackAndAClashAsksBeforeItOverwrites()
        {
            Start();
            string file = Path.Combine(m_folder, "export.pss");
            Select("Taken");
            Answer(file);
            m_actions.ClickExport();
            // The library's "Taken" now has 9 ink units, while the exported file still holds the
            // 4-unit one, so each import below clashes.
            Store(PressFactory.Create("Taken", "", EPressType.CMYK, 9, 30, 30, 20, true, true, 2));

            // Cancel at the clash imports nothing and keeps the 9-unit press.
            Answer(file, DialogResult.Cancel);
            m_actions.ClickImport();
            Assert.AreEqual(9, Load("Taken").GetInkUnits());

            // No leads to a name dialog, and the file's press is imported under the new name.
            Answer(file, DialogResult.No, NameDialog("Imported"));
            m_actions.ClickImport();
            Assert.AreEqual("Taken,Imported", Listed());
            Assert.AreEqual(4, Load("Imported").GetInkUnits());

            // Yes overwrites the library press with the file's 4-unit one.
            Answer(file, DialogResult.Yes);
            m_actions.ClickImport();
            Assert.AreEqual(4, Load("Taken").GetInkUnits());
            // The three messages are the three clash questions. Each import above dequeued a
            // DialogResult, and only the yes/no/cancel box does that.
            Assert.AreEqual(3, m_shower.Messages.Count);
        }

        [Test]
        public void TestLegacyIniPressFileOpensTheCreateDialog()
        {
            string file = Path.Combine(m_folder, "legacy.ini");
            // Zone width and zone count are never typed in the dialogs below, so their values
            // reach the press from this file.
            File.WriteAllText(file, "[Press]\nName=Legacy\nType=NORMAL_PERFECTING\nInkUnits=10\nZoneWidth=32.5\nZoneCount=36\n");
            Start();
            Answer(file, CreateDialog("Legacy", null, "10"), PressEditor(true));
            m_actions.ClickImport();

            Press press = Load("Legacy");
            Assert.AreEqual(EPressType.ePressTypePerfecting, press.GetPressType());
            Assert.AreEqual(10, press.GetInkUnits());
            Assert.AreEqual(32.5, press.ZoneWidth);
            Assert.AreEqual(36, press.ZoneCount);
        }

        [Test]
        public void TestAnEmptyOrUnreadableFileIsReportedAndImportsNothing()
        {
            string empty = Path.Combine(m_folder, "empty.pss");
            File.WriteAllText(empty, "");
            string noPresses = Path.Combine(m_folder, "none.pss");
            File.WriteAllText(noPresses, "<Presses />");
            Start();
            // One file is empty and the other is XML with no presses. Each import is reported with
            // a message that names its file, and nothing is added.
            Answer(empty, noPresses);
            m_actions.ClickImport();
            m_actions.ClickImport();

            Assert.AreEqual("Taken", Listed());
            Assert.AreEqual(2, m_shower.Messages.Count);
            StringAssert.StartsWith("Could not import [ " + empty + " ]", m_shower.Messages[0]);
            StringAssert.StartsWith("Could not import [ " + noPresses + " ]", m_shower.Messages[1]);
        }
    }
}
