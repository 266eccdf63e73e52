/*
 * Drives the press library screen. It answers the create, edit, duplicate, delete, import and
 * export actions by opening dialogs through the shower, then reads and writes presses through the
 * PressLibraryModel. Afterwards it reloads the selection list and button states using the base
 * LibraryController. New presses go through ReCreatePress, which collects basic settings in a
 * create form, builds a Press and passes it to ShowDialogPressEditor. ShowDialogPressEditor writes
 * a press only when the editor model reports that save was clicked. The nested NUnit fixture swaps
 * in recording mocks for the model, shower, unit, settings and name check, then checks each
 * handler's writes, popups and enabled buttons.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using XRite.Help.UI;
using XRite.Utility.IniFile;
using XRite.Utility.Units;

using PressEditor;
using PressInterface;

using PressLibrary.KeyWidths;
using PressLibrary.View;

using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.Library;
using ATSIICore.Library.Model;

using GenericGUI;

using LibraryUI;

using NUnit.Framework;

using Rhino.Mocks;

using XRite.UI.TigerStudio;
using XRite.UI.TigerStudio.Buttons;

namespace PressLibrary.UI
{
    /// <summary>
    ///     Library controller for the PressLibrary
    /// </summary>
	public class PressLibraryController : LibraryController
    {
        /// <summary>
        /// Handed to the create form's model and to the press editor popup; the controller never
        /// calls it itself.
        /// </summary>
        private readonly IInkWellsCalculator _inkWellsCalculator;
        /// <summary>
        /// Zone count and zone width limits, forwarded unchanged to
        /// PressLibraryShower.PopupPressEditor; the controller applies no check of its own against
        /// them. The test controller passes 100 for the maximums and 1 for the minimums.
        /// </summary>
        private readonly int _iMaxZones;
        private readonly int _iMinZones;
        private readonly int _iMaxZoneWidth;
        private readonly int _iMinZoneWidth;
        /// <summary>
        /// Unit handed to the press editor popup; the tests supply a UnitMock whose conversion
        /// factor is 1.0.
        /// </summary>
        private readonly IUnit _unit;
        /// <summary>
        /// Read only in ShowDialogPressEditor. IsDensityOnly configures the editor model, and the
        /// negation of IsBelreroApplication configures the key widths model.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;
        /// <summary>
        /// Used only by the import fallback, when GetPresses throws and the chosen file is read as
        /// a single INI-based press instead.
        /// </summary>
        private readonly INIFileFactory _iniFileFactory;

        /// <summary>
        /// Keeps the press-specific collaborators and limits in fields and passes the shared
        /// library pieces to LibraryController. The model must be a PressLibraryModel and the
        /// shower a PressLibraryShower, because the handlers cast m_model and m_shower to those
        /// types and the casts throw otherwise.
        /// </summary>
        public PressLibraryController(ILibraryUserControl userControl,
                                      IEditorActionsView actionsView,
                                      LibraryModel model,
                                      IInkWellsCalculator inkWellsCalculator,
                                      Shower shower,
                                      HelpEvent helpEvent,
                                      int iMaxZones,
                                      int iMinZones,
                                      int iMaxZoneWidth,
                                      int iMinZoneWidth,
                                      IUnit unit,
                                      IConfigurationSettings configurationSettings,
                                      INIFileFactory iniFileFactory,
                                      ATS2IniFile ats2INIFile,
                                      InstrumentOptions instrumentOptions,
                                      IMeasurementOptions measurementOptions) : base(userControl, actionsView, model, shower, helpEvent, ats2INIFile, instrumentOptions, measurementOptions)
        {
            _inkWellsCalculator = inkWellsCalculator;
            _iMaxZones = iMaxZones;
            _iMinZones = iMinZones;
            _iMaxZoneWidth = iMaxZoneWidth;
            _iMinZoneWidth = iMinZoneWidth;
            _unit = unit;
            _configurationSettings = configurationSettings;
            _iniFileFactory = iniFileFactory;
        }

        /// <summary>
        /// Starts the create flow from the model's default press, so the create form opens
        /// prefilled with its values. Returns the saved press name, or an empty string if naming is
        /// rejected or the editor is closed without saving.
        /// </summary>
        protected override string CreateEventHandler()
        {
            return ReCreatePress(((PressLibraryModel) m_model).GetDefaultPress());
        }

        /// <summary>
        /// Lets the base class tell which editor type this controller serves; only
        /// EEditorType.ePress matches.
        /// </summary>
        protected override bool IsMatchingEditorType(EEditorType editorType)
        {
            return editorType == EEditorType.ePress;
        }

        public override string LaunchCreateSequence(IWin32Window owner)
        {
            // Runs the normal create flow with the shower's dialogs parented to the caller's
            // window. The previous parent is put back afterwards, so later library dialogs are not
            // owned by that window.
            IWin32Window oldParent = m_shower.Parent;
            m_shower.Parent = owner;
            string rv = CreateEventHandler();
            m_shower.Parent = oldParent;
            return rv;
        }

        /// <summary>
        /// Builds a new press from a template press. The create form, its information model and two
        /// presenters are wired together, the user enters a name and basic settings, and a press
        /// built from them goes to the full editor. Returns the editor's result, or an empty string
        /// when GetGoodItemNameInformation rejects the form.
        /// </summary>
        private string ReCreatePress(IPress press)
        {
            FrmCreatePress createPressForm = new FrmCreatePress();
            PressInformationModel pressInformationModel = new PressInformationModel();
            // The presenter is not stored; only its construction with the model and the form is
            // used here.
            new PressInformationPresenter(pressInformationModel, createPressForm);

            // Starts from the template press's values and carries the ink wells calculator and INI
            // file along with it; the fields read below come from this model after the user has
            // edited it.
            PressInfoUserControlModel pressInformationUserControlModel = new PressInfoUserControlModel(pressInformationModel, press, _inkWellsCalculator, _ats2INIFile);
            // Gets a Shower built on the create form itself rather than the controller's m_shower.
            new PressInfoUserControlPresenter(pressInformationUserControlModel, createPressForm, new Shower(createPressForm));

            // Shows the create form and checks the entered name, through the base class or the
            // test override. A false result skips building the press entirely.
            if (GetGoodItemNameInformation(createPressForm))
            {
                // Bottom zone direction is not taken from the form. It stays true unless the
                // template is a PressSuperPerfected, in which case the template's own setting is
                // kept; top zone direction always comes from the template.
                bool bottomZoneAscending = true;

                if (press is PressSuperPerfected)
                {
                    bottomZoneAscending = (press as PressSuperPerfected).UseBottomZoneAscending();
                }

                // Ink wells are half the ink units, rounded up by integer division: 8 ink units
                // give (8 + 1) / 2 = 4, and 9 give 10 / 2 = 5.
                int iInkWells = (pressInformationUserControlModel.InkUnits + 1) / 2;
                // The entered zone width fills both width arguments of PressFactory.Create. Name,
                // comments, type, ink units and zone count come from the form's model.
                Press newPress = PressFactory.Create(pressInformationUserControlModel.Name, pressInformationUserControlModel.Comments, pressInformationUserControlModel.PressType, pressInformationUserControlModel.InkUnits, pressInformationUserControlModel.ZoneWidth, pressInformationUserControlModel.ZoneWidth, pressInformationUserControlModel.NumberOfZones, press.UseTopZoneAscending(), bottomZoneAscending, iInkWells);
                // The new press is not written here; it reaches the library only if the editor
                // reports a save.
                return ShowDialogPressEditor(newPress);
            }

            // Naming was rejected, so no press was built or shown.
            return string.Empty;
        }

        /// <summary>
        /// Opens the full editor for a press and writes the press if save was clicked. Virtual so a
        /// subclass can replace the dialog step. Returns the press name after a save and an empty
        /// string otherwise; only ReCreatePress passes the result on, and the edit and duplicate
        /// paths ignore it.
        /// </summary>
        protected virtual string ShowDialogPressEditor(Press press)
        {
            // The editor model wraps the press passed in, and the create test checks that its
            // Press is the very object later written. Edits therefore land on the caller's press
            // object.
            PressEditorModel modelPressEditor = new PressEditorModel(press, _configurationSettings.IsDensityOnly());
            FrmPressEditor formPressEditor = new FrmPressEditor();

            // Key widths are seeded from the press's zone width and alley zone width, converted to
            // decimal. The constructor flag is the negation of IsBelreroApplication.
            KeyWidthsModel keyWidthsModel = new KeyWidthsModel(!_configurationSettings.IsBelreroApplication());
            keyWidthsModel.Initialize(Convert.ToDecimal(modelPressEditor.Press.ZoneWidth), Convert.ToDecimal(modelPressEditor.Press.AlleyZoneWidth));
            // Binds the key widths model to the user control inside the editor form; the presenter
            // object is not kept.
            new KeyWidths.KeyWidthsPresenter(keyWidthsModel, formPressEditor.m_pressEditorUserControl);

            ((PressLibraryShower)m_shower).PopupPressEditor(formPressEditor, modelPressEditor, _inkWellsCalculator, _iMaxZones, _iMinZones, _iMaxZoneWidth, _iMinZoneWidth, _unit, ApplicationOptions.MaximumNumberOfSupportedInkwells(press.GetPressType()));
            // After the editor call returns, SaveButtonClicked on the editor model decides the
            // outcome. The test shower sets it straight from m_bSaveClicked.
            if (modelPressEditor.SaveButtonClicked)
            {
                ((PressLibraryModel) m_model).WritePress(press);
                // Reloading after the write brings the saved name into the selection list.
                ReloadSelectionList();
                return modelPressEditor.Press.GetPressName();
            }
            else
            {
                // Nothing was written, so only the button states are refreshed; the selection list
                // is left as it was.
                RefreshWidgetsEnabled();
                return string.Empty;
            }
        }

        /// <summary>
        /// Edits the selected press in place and does nothing without a selection. Any exception
        /// from reading the press or from the editor is shown, and the list and buttons are rebuilt
        /// so the view matches the model after the failure.
        /// </summary>
        protected override void EditEventHandler()
        {
            if (m_model.IsItemSelectionListSelected)
            {
                try
                {
                    Press press = ((PressLibraryModel) m_model).GetSelectedPress();

                    // The returned name is not used; a save already reloads the list inside
                    // ShowDialogPressEditor.
                    ShowDialogPressEditor(press);
                }
                catch (Exception ex1)
                {
                    m_shower.PopupErrorMessageBox(ex1);
                    ReloadSelectionList();
                    RefreshWidgetsEnabled();
                }
            }
        }

        /// <summary>
        /// Handler for the Duplicate event
        /// </summary>
        protected override void DuplicateEventHandler()
        {
            // Does nothing without a selection. Otherwise it asks for a new name, renames the
            // selected press to it and opens the editor, so a save writes the press under the new
            // name.
            if (m_model.IsItemSelectionListSelected)
            {
                FrmEditName frmChangeName = new FrmEditName();
                // The name box starts with the selected item's name, taken from the item names at
                // ItemListIndex.
                frmChangeName.ItemName = m_model.GetItemNames()[m_model.ItemListIndex] as string;
                frmChangeName.TitleText = string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Duplicate: {0}"), m_model.GetLibraryType());
                // On load, the sender is cast to IEditBox and its edit box click is fired.
                frmChangeName.Load += FrmChangeNameLoad;

                if (GetGoodItemNameInformation(frmChangeName))
                {
                    try
                    {
                        // The press returned by the model is renamed before the editor opens. In
                        // the duplicate test, the written press is this same object carrying the
                        // new name.
                        Press press = ((PressLibraryModel) m_model).GetSelectedPress();
                        press.SetPressName(frmChangeName.ItemName);

                        ShowDialogPressEditor(press);
                    }
                    catch (Exception ex1)
                    {
                        // Errors from reading or editing are shown here, and the finally block
                        // still rebuilds the view.
                        m_shower.PopupErrorMessageBox(ex1);
                    }
                    finally
                    {
                        // Runs after a save, a cancel or an error. The edit path, by contrast,
                        // rebuilds here only after an error.
                        ReloadSelectionList();
                        RefreshWidgetsEnabled();
                    }
                }
            }
        }

        /// <summary>
        /// Static because it uses only the sender; the cast throws if the loading form does not
        /// implement IEditBox.
        /// </summary>
        private static void FrmChangeNameLoad(object sender, EventArgs e)
        {
            IEditBox txt = (IEditBox) sender;
            txt.FireEditBoxClick();
        }

        /// <summary>
        /// Deletes the selected item after a yes/no confirmation that names the library type and
        /// the selected item. A no answer, or no selection, leaves everything untouched.
        /// </summary>
        protected override void DeleteEventHandler()
        {
            if (m_model.IsItemSelectionListSelected)
            {
                if (m_shower.PopupYesNoMessageBox(string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("{0} [ {1} ] will be permanently deleted. Are you sure?"), m_model.GetLibraryType(), m_model.GetItemNames()[m_model.ItemListIndex]), ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Delete Confirmation")))
                {
                    try
                    {
                        // Removes whatever the model has selected. A failure is shown, and the
                        // list and buttons are rebuilt afterwards either way.
                        m_model.RemoveSelectedItem();
                    }
                    catch (Exception ex1)
                    {
                        m_shower.PopupErrorMessageBox(ex1);
                    }

                    ReloadSelectionList();
                    RefreshWidgetsEnabled();
                }
            }
        }

        /// <summary>
        /// Imports presses from a file the user picks; the dialog opens in the last import
        /// directory. A file the model reads as a press list is written press by press, with a
        /// prompt for each name the model rejects. If GetPresses throws, the file is read as one
        /// INI-based press and opened in the create flow instead.
        /// </summary>
        protected override void ImportEventHandler()
        {
            string importDirectory = _ats2INIFile.GetImportFileDirectory();
            // The filter string is requested with true for import; export asks with false.
            string fName = m_shower.PopupImportFileDialog(m_model.GetFileFilterString(true), m_model.GetLibraryType(), importDirectory);
            // A null file name means the dialog was cancelled, and nothing else happens.
            if (fName != null)
            {
                // The chosen path is stored before reading, so the next import starts from it even
                // if this one fails.
                _ats2INIFile.SetImportFileDirectory(fName);

                try
                {
                    // Holds the last processed press name so the reloaded list can select it;
                    // stays null if no press is processed.
                    string pressName = null;
                    Press[] presses = ((PressLibraryModel) m_model).GetPresses(fName);
                    try
                    {
                        // A null or empty result is thrown here and caught by the inner catch
                        // below, so it is reported in the same message form as a read failure.
                        if (presses == null || presses.Length == 0)
                        {
                            throw new ApplicationException(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("NoPressesFound"));
                        }
                        else
                        {
                            // Item names are reloaded once, before the loop, so IsInvalidItemName
                            // checks against the library's current contents.
                            m_model.ReloadItemNames();
                            foreach (Press press in presses)
                            {
                                // A name the model rejects leads to a three-way prompt. Yes
                                // overwrites, No asks for a new name and writes under it if that
                                // is accepted, and Cancel skips only this press; the loop then
                                // continues with the rest.
                                if (m_model.IsInvalidItemName(press.GetPressName()))
                                {
                                    DialogResult result = m_shower.PopupYesNoCancelMessageBox(string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("{0} already exists in library named [ {1} ].  Overwrite it?"), m_model.GetLibraryType(), press.GetPressName()), string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Overwrite {0}"), m_model.GetLibraryType()));

                                    if (result == DialogResult.No)
                                    {
                                        FrmEditName frmChangeName = new FrmEditName();
                                        frmChangeName.TitleText = string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Import {0}"), m_model.GetLibraryType());
                                        // If the rename dialog is rejected, this press is skipped.
                                        if (GetGoodItemNameInformation(frmChangeName))
                                        {
                                            press.SetPressName(frmChangeName.ItemName);
                                            ((PressLibraryModel) m_model).WritePress(press);
                                        }
                                    }
                                    else if (result == DialogResult.Yes)
                                    {
                                        ((PressLibraryModel) m_model).WritePress(press);
                                    }
                                }
                                else
                                {
                                    ((PressLibraryModel) m_model).WritePress(press);
                                }
                                // Set for every press, skipped ones included, so the reloaded list
                                // selects the last press in the file.
                                pressName = press.GetPressName();
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        // An exception part way through the loop stops it. Presses written before
                        // it remain written, and the list is still rebuilt below.
                        m_shower.PopupMessageBox(string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Could not import [ {0} ]"), fName) + "\r\n" + ex1.Message);
                    }

                    // Runs after both success and a reported failure, selecting pressName when one
                    // was set.
                    ReloadSelectionList(pressName);
                    RefreshWidgetsEnabled();
                }
                catch (Exception)
                {
                    // Fallback for a file GetPresses cannot read. The INI factory opens the file
                    // with an empty directory and the file path, and PressFactory turns the result
                    // into a press. That press becomes the template for ReCreatePress, so the user
                    // names and edits it like a new press; any failure here is reported as a
                    // failed import.
                    try
                    {
                        Press press = PressFactory.Create(_iniFileFactory.CreateINIFileWithSpecifiedDirectory("", fName));
                        ReCreatePress(press);
                    }
                    catch (Exception ex1)
                    {
                        m_shower.PopupMessageBox(string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Could not import [ {0} ]"), fName) + "\r\n" + ex1.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected press to a file the user picks, offering the press name as the
        /// default file name. Cancelling the dialog (a null name) skips both the write and the
        /// rebuild; otherwise the list and buttons are rebuilt even if the write threw.
        /// </summary>
        protected override void ExportEventHandler()
        {
            if (m_model.IsItemSelectionListSelected)
            {
                Press press = ((PressLibraryModel) m_model).GetSelectedPress();

                string fName = m_shower.PopupExportFileDialogWithDefaultFileName(m_model.GetFileFilterString(false), press.GetPressName());
                if (fName != null)
                {
                    try
                    {
                        ((PressLibraryModel) m_model).WritePress(press, fName);
                    }
                    catch (Exception ex1)
                    {
                        m_shower.PopupErrorMessageBox(ex1);
                    }

                    ReloadSelectionList();
                    RefreshWidgetsEnabled();
                }
            }
        }

        /// <summary>
        /// Each test gets fresh mocks from SetUp, sets the public mock fields that steer the flow,
        /// runs one handler, and checks what the mocks recorded and which actions ended up enabled.
        /// </summary>
        [TestFixture]
        public class PressLibraryControllerTest
        {
            /// <summary>
            /// IUnit with empty labels, no metric or imperial equivalent, and a conversion factor
            /// of 1.0.
            /// </summary>
            public class UnitMock : IUnit
            {
                #region IUnit Members

                public string getName()
                {
                    return "";
                }

                public string getLongLabel()
                {
                    return "";
                }

                public IUnit getMetricImperialEquivalent()
                {
                    return null;
                }

                public string getShortLabel()
                {
                    return "";
                }

                public double getConversionFactor()
                {
                    return 1.0;
                }
                #endregion
            }

            /// <summary>
            /// HelpEvent built through its parameterless constructor, with no overrides.
            /// </summary>
            public class HelpEventMock : HelpEvent
            {
                public HelpEventMock()
                {
                }
            }

            /// <summary>
            /// Keeps the list passed to ReloadSelectionList and ignores the index to select. Tests
            /// compare it with the model's item names to learn whether a reload reached the view.
            /// </summary>
            public class LibraryUserControlMock : LibraryUserControl
            {
                public ArrayList m_ArrayListSelectionList;

                public override void ReloadSelectionList(ArrayList list, int iIndexToSelect)
                {
                    m_ArrayListSelectionList = list;
                }
            }

            /// <summary>
            /// Model that serves presses and names from public fields and records writes, removals
            /// and reads instead of touching storage. The item list holds three names from the
            /// start.
            /// </summary>
            public class PressLibraryModelMock : PressLibraryModel
            {
                public ArrayList m_arrItemNames;
                public int m_iReloadItemNamesCalled;
                public int m_iSelectedIndex;
                public bool m_bIsItemSelectionListSelected;
                /// <summary>
                /// Returned by GetDefaultPress, so it is the template in the create test: 8 ink
                /// units, 30 zones of width 30, top zones ascending.
                /// </summary>
                public Press m_defaultPress = PressFactory.Create("", "", EPressType.StandardTitanium, 8, 30, 50, 30, true, false, 1);
                public bool m_bWritePressCalled;
                public Press m_writtenPress;
                public ArrayList m_writtenPresses = new ArrayList();
                public bool m_bWritePressToFileCalled;
                public Press m_writtenPressToFile;
                public string m_writtenFileName;
                /// <summary>
                /// When set, GetSelectedPress throws it, which drives the error paths of edit and
                /// duplicate.
                /// </summary>
                public Exception m_exGetSelectedPressDefinition;
                public Press m_selectedPress;
                public bool m_bRemoveSelectedPressDefinition;
                public ArrayList m_presses = new ArrayList();
                public string m_strFName;
                /// <summary>
                /// When set, GetPresses throws it before recording the file name, which sends the
                /// import into its INI fallback.
                /// </summary>
                public Exception m_getPressesEx;
                /// <summary>
                /// Names listed here make IsInvalidItemName return true, which triggers the
                /// overwrite prompt during import.
                /// </summary>
                public ArrayList m_invalidNames = new ArrayList();

                public PressLibraryModelMock()
                {
                    m_arrItemNames = new ArrayList();
                    m_arrItemNames.Add("Press1");
                    m_arrItemNames.Add("Press2");
                    m_arrItemNames.Add("Press3");
                }

                /// <summary>
                /// Only counts calls; the item list itself never changes.
                /// </summary>
                public override void ReloadItemNames()
                {
                    m_iReloadItemNamesCalled++;
                }

                public override ArrayList GetItemNames()
                {
                    return m_arrItemNames;
                }

                public override int ItemListIndex
                {
                    get
                    {
                        return m_iSelectedIndex;
                    }
                    set
                    {
                        m_iSelectedIndex = value;
                    }
                }

                public override bool IsItemSelectionListSelected
                {
                    get
                    {
                        return m_bIsItemSelectionListSelected;
                    }
                }

                public override Press GetDefaultPress()
                {
                    return m_defaultPress;
                }

                /// <summary>
                /// Keeps the last press written as well as every press in call order, so import
                /// tests can check each one.
                /// </summary>
                public override void WritePress(Press press)
                {
                    m_bWritePressCalled = true;
                    m_writtenPress = press;
                    m_writtenPresses.Add(press);
                }

                public override void WritePress(Press press, string strFileName)
                {
                    m_writtenPressToFile = press;
                    m_bWritePressToFileCalled = true;
                    m_writtenFileName = strFileName;
                }

                /// <summary>
                /// Throws the preset exception if there is one, otherwise returns m_selectedPress,
                /// which may be null if a test never set it.
                /// </summary>
                public override Press GetSelectedPress()
                {
                    if (m_exGetSelectedPressDefinition != null) throw m_exGetSelectedPressDefinition;
                    return m_selectedPress;
                }

                public override void RemoveSelectedItem()
                {
                    m_bRemoveSelectedPressDefinition = true;
                }

                /// <summary>
                /// Copies m_presses into a new array. An empty list yields an empty array, which
                /// the controller reports as no presses found.
                /// </summary>
                public override Press[] GetPresses(string fName)
                {
                    if (m_getPressesEx != null)
                    {
                        throw m_getPressesEx;
                    }
                    m_strFName = fName;

                    Press[] rval = new Press[m_presses.Count];
                    for (int i = 0; i < rval.Length; i++)
                    {
                        rval[i] = m_presses[i] as Press;
                    }
                    return rval;
                }

                public override bool IsInvalidItemName(string name)
                {
                    return m_invalidNames.Contains(name);
                }

                /// <summary>
                /// Lets every item be removed.
                /// </summary>
                public override bool CanRemoveLibraryItem(string strName)
                {
                    return true;
                }
            }

            /// <summary>
            /// Shower that opens no windows: each popup records its arguments and returns a preset
            /// answer from a public field.
            /// </summary>
            public class PressLibraryShowerMock : PressLibraryShower
            {
                public bool m_bPopupDialobAndBlockCalled;
                public Form m_poppedUpForm;

                public PressLibraryShowerMock() : base(null)
                {
                }

                public string m_changeName;

                /// <summary>
                /// Acts as the user: a FrmEditName receives m_changeName as its item name, and
                /// every dialog reports OK.
                /// </summary>
                public override DialogResult PopupDialogAndBlock(Form form)
                {
                    if (form is FrmEditName)
                    {
                        (form as FrmEditName).ItemName = m_changeName;
                    }
                    m_bPopupDialobAndBlockCalled = true;
                    m_poppedUpForm = form;
                    return DialogResult.OK;
                }

                public bool m_bPopupPressEditor;
                public FrmPressEditor m_pressEditorForm;
                public PressEditorModel m_pressEditorModel;
                public bool m_bSaveClicked;
                
                /// <summary>
                /// Records the editor form and model and copies m_bSaveClicked into the model,
                /// which is what makes the controller take the save or the cancel branch.
                /// </summary>
                public override void PopupPressEditor(FrmPressEditor form,
                                                      PressEditorModel model,
                                                      IInkWellsCalculator inksCalculator,
                                                      int iMaxZones,
                                                      int iMinZones,
                                                      int iMaxZoneWidth,
                                                      int iMinZoneWidth, 
                                                      IUnit unit, 
                                                      int iMaxNumberOfSupportedInkWells)
                {
                    m_bPopupPressEditor = true;
                    m_pressEditorForm = form;
                    m_pressEditorModel = model;
                    model.SaveButtonClicked = m_bSaveClicked;
                }

                public string m_message;
                public bool m_bPopupMessageBoxCalled;

                /// <summary>
                /// Records the last message; import tests use the flag to confirm no failure was
                /// reported.
                /// </summary>
                public override void PopupMessageBox(string message)
                {
                    m_bPopupMessageBoxCalled = true;
                    m_message = message;
                }

                public bool m_bYesNoResult;
                public bool m_bPopupYesNoMessageBoxCalled;

                /// <summary>
                /// Returns m_bYesNoResult, which decides the delete confirmation.
                /// </summary>
                public override bool PopupYesNoMessageBox(string message, string title)
                {
                    m_bPopupYesNoMessageBoxCalled = true;
                    return m_bYesNoResult;
                }

                public DialogResult m_bYesNoCancelResult;
                public bool m_bPopupYesNoCancelMessageBoxCalled;

                /// <summary>
                /// Its preset answer decides the overwrite prompt during import.
                /// </summary>
                public override DialogResult PopupYesNoCancelMessageBox(string message, string title)
                {
                    m_bPopupYesNoCancelMessageBoxCalled = true;
                    return m_bYesNoCancelResult;
                }

                public Exception m_exPopupErrorMessageBox;

                /// <summary>
                /// Keeps the exception shown, so tests can check it is the one thrown, or still
                /// null when no error was shown.
                /// </summary>
                public override void PopupErrorMessageBox(Exception ex)
                {
                    m_exPopupErrorMessageBox = ex;
                }

                public string m_strImportFName;
                public bool m_bPopupImportFileDialogCalled;
                public string m_importFileFilter;
                public string m_importLibType;

                /// <summary>
                /// Returns m_strImportFName as the chosen file; a null value takes the
                /// cancelled-dialog path.
                /// </summary>
                public override string PopupImportFileDialog(string fileFilter, string libraryType, string importDirectory)
                {
                    m_importLibType = libraryType;
                    m_importFileFilter = fileFilter;
                    m_bPopupImportFileDialogCalled = true;
                    return m_strImportFName;
                }

                public string m_exportFName;
                public string m_exportFileFilter;
                public string m_exportDefaultFileName;
                /// <summary>
                /// Returns m_exportFName as the chosen file and records the filter and default name
                /// it was given.
                /// </summary>
                public override string PopupExportFileDialogWithDefaultFileName(string fileFilter, string strDefaultFileName)
                {
                    m_exportFileFilter = fileFilter;
                    m_exportDefaultFileName = strDefaultFileName;
                    return m_exportFName;
                }
            }

            /// <summary>
            /// Shared by every test and rebuilt in SetUp before each one.
            /// </summary>
            public PressLibraryControllerMock m_controller;
            public PressLibraryModelMock m_modelMock;
            public PressLibraryShowerMock m_showerMock;
            public LibraryUserControlMock _libraryUserControlMock;
            private IInkWellsCalculator _inksMock;
            private EditorActionsViewMock _actionsViewMock;
            public HelpEventMock m_helpEventMock;
            /// <summary>
            /// Built from a TestingINIFileFactory, as is the INI factory the test controller passes
            /// to its base.
            /// </summary>
            private readonly ATS2IniFile m_ats2IniFile = new ATS2IniFile(new TestingINIFileFactory());
            private readonly InstrumentOptions m_instrumentOptions = new InstrumentOptions(new TestingINIFileFactory());
            private readonly IMeasurementOptions _measurementOptions = new PressToolOptionsFromIniFile(new TestingINIFileFactory());

            /// <summary>
            /// Only IsAutoScan, IsBelreroApplication, IsDensityOnly, GetApplicationType and
            /// IsBarcodeEnabled return values; the other members throw NotImplementedException, so
            /// a controller path calling them would fail the test. ShowDialogPressEditor calls
            /// IsDensityOnly and IsBelreroApplication, and both return false.
            /// </summary>
            public class IConfigurationSettingsMock : IConfigurationSettings
            {
                #region IConfigurationSettings Members

                public EApplicationMode GetApplicationMode()
                {
                    throw new NotImplementedException();
                }

                public bool IsAutoScan()
                {
                    return false;
                }

                public bool IsBelreroApplication()
                {
                    return false;
                }

                public bool IsCapricornDevice()
                {
                    throw new NotImplementedException();
                }

                public bool MeasurementAvailable()
                {
                    throw new NotImplementedException();
                }

                public bool IsMIFEnabled()
                {
                    throw new NotImplementedException();
                }

                public bool IsDensityOnly()
                {
                    return false;
                }

                public bool IsG7Enabled()
                {
                    throw new NotImplementedException();
                }

                public bool IsISOEnabled()
                {
                    throw new NotImplementedException();
                }

                public XRite.Utility.Application.EApplicationType GetApplicationType()
                {
                    return XRite.Utility.Application.EApplicationType.ScanLab;
                }

                public bool IsBarcodeEnabled()
                {
                    return false;
                }

                #endregion
            }

            /// <summary>
            /// Controller with zone limits of 100 and 1, zone width limits of 100 and 1, a
            /// UnitMock, the settings mock and a testing INI factory. It replaces the name check:
            /// it records the name control, writes m_strNewName into it when set, and returns
            /// m_bGetGoodItemNameInformationVal. Tests can therefore control both the entered name
            /// and whether naming succeeds.
            /// </summary>
            public class PressLibraryControllerMock : PressLibraryController
            {
                public PressLibraryControllerMock(ILibraryUserControl userControl,
                                                  IEditorActionsView actionsView,
                                                  LibraryModel model,
                                                  IInkWellsCalculator inkWellsCalculator,
                                                  Shower shower,
                                                  HelpEvent helpEvent,
                                                  ATS2IniFile ats2INIFile,
                                                  InstrumentOptions instrumentOptions,
                                                  IMeasurementOptions measurementOptions) : base(userControl,
                                                                                                 actionsView,
                                                                                                 model,
                                                                                                 inkWellsCalculator,
                                                                                                 shower,
                                                                                                 helpEvent,
                                                                                                 100,
                                                                                                 1,
                                                                                                 100,
                                                                                                 1,
                                                                                                 new UnitMock(),
                                                                                                 new IConfigurationSettingsMock(),
                                                                                                 new TestingINIFileFactory(),
                                                                                                 ats2INIFile,
                                                                                                 instrumentOptions,
                                                                                                 measurementOptions)
                {
                }

                public INameUserControl m_nameCheckedUserControl;
                public string m_strNewName;

                /// <summary>
                /// True by default, so naming succeeds unless a test clears it.
                /// </summary>
                public bool m_bGetGoodItemNameInformationVal = true;
                protected override bool GetGoodItemNameInformation(INameUserControl nameControl)
                {
                    m_nameCheckedUserControl = nameControl;
                    if (m_strNewName != null)
                    {
                        nameControl.ItemName = m_strNewName;
                    }

                    return m_bGetGoodItemNameInformationVal;
                }
            }

            /// <summary>
            /// Builds fresh mocks and a controller for every test; the ink wells calculator mock
            /// comes from the press editor controller's test fixture.
            /// </summary>
            [SetUp]
            public void SetUp()
            {
                _libraryUserControlMock = new LibraryUserControlMock();
                _actionsViewMock = new EditorActionsViewMock();
                m_modelMock = new PressLibraryModelMock();
                m_showerMock = new PressLibraryShowerMock();
                m_helpEventMock = new HelpEventMock();
                _inksMock = new PressEditorController.PressEditorControllerTest.InkWellsCalculatorMock();

                m_controller = new PressLibraryControllerMock(_libraryUserControlMock, _actionsViewMock, m_modelMock, _inksMock, m_showerMock, m_helpEventMock, m_ats2IniFile, m_instrumentOptions, _measurementOptions);
            }

            /// <summary>
            /// Create with no selection and save clicked. The name check runs, and the editor opens
            /// on a press built from the default press: StandardTitanium, empty name and comments,
            /// 8 ink units, 30 zones of width 30, top ascending. That same press is written, and
            /// with no selection only Create and Import stay enabled.
            /// </summary>
            [Test]
            public void testCreateHandler()
            {
                m_modelMock.m_bIsItemSelectionListSelected = false;

                m_showerMock.m_bSaveClicked = true;

                Assert.IsNull(m_controller.m_nameCheckedUserControl);
                m_controller.CreateEventHandler();
                Assert.IsNotNull(m_controller.m_nameCheckedUserControl);

                Assert.IsTrue(m_showerMock.m_bPopupPressEditor);
                Assert.IsNotNull(m_showerMock.m_pressEditorForm);
                Assert.IsNotNull(m_showerMock.m_pressEditorModel);

                Assert.AreEqual(EPressType.StandardTitanium, m_showerMock.m_pressEditorModel.Press.GetPressType());
                Assert.AreEqual("", m_showerMock.m_pressEditorModel.Press.GetPressName());
                Assert.AreEqual("", m_showerMock.m_pressEditorModel.Press.GetPressComments());
                Assert.AreEqual(8, m_showerMock.m_pressEditorModel.Press.GetInkUnits());
                Assert.AreEqual(30, m_showerMock.m_pressEditorModel.Press.ZoneCount);
                Assert.AreEqual(30, m_showerMock.m_pressEditorModel.Press.ZoneWidth);

                Assert.IsTrue(m_showerMock.m_pressEditorModel.Press.UseTopZoneAscending());

                Assert.AreSame(m_showerMock.m_pressEditorModel.Press, m_modelMock.m_writtenPress);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Edit with a selection and save not clicked: the editor opens on the selected press's
            /// values, nothing is written, and with a selection every action is enabled.
            /// </summary>
            [Test]
            public void testEditHandler()
            {
                m_showerMock.m_bSaveClicked = false;
                m_modelMock.m_bIsItemSelectionListSelected = true;

                m_modelMock.m_selectedPress = PressFactory.Create("pressy", "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);
                m_controller.EditEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupPressEditor);
                Assert.IsNotNull(m_showerMock.m_pressEditorForm);
                Assert.IsNotNull(m_showerMock.m_pressEditorModel);

                Assert.AreEqual(EPressType.StandardTitanium, m_showerMock.m_pressEditorModel.Press.GetPressType());
                Assert.AreEqual("pressy", m_showerMock.m_pressEditorModel.Press.GetPressName());
                Assert.AreEqual("my comments", m_showerMock.m_pressEditorModel.Press.GetPressComments());
                Assert.AreEqual(9, m_showerMock.m_pressEditorModel.Press.GetInkUnits());
                Assert.AreEqual(31, m_showerMock.m_pressEditorModel.Press.ZoneCount);
                Assert.AreEqual(31, m_showerMock.m_pressEditorModel.Press.ZoneWidth);

                Assert.IsFalse(m_showerMock.m_pressEditorModel.Press.UseTopZoneAscending());

                Assert.IsFalse(m_modelMock.m_bWritePressCalled);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsTrue(_actionsViewMock.EditEnabled);
                Assert.IsTrue(_actionsViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionsViewMock.DeleteEnabled);
                Assert.IsTrue(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsTrue(_actionsViewMock.RenameEnabled);

            }

            /// <summary>
            /// Edit without a selection returns at once: no editor, no write, and the preset
            /// disabled states are left as they were.
            /// </summary>
            [Test]
            public void testEditHandler_noPressSelected()
            {
                m_modelMock.m_bIsItemSelectionListSelected = false;
                // Hack to initialize states
                _actionsViewMock.CreateEnabled = false;
                _actionsViewMock.EditEnabled = false;
                _actionsViewMock.DuplicateEnabled = false;
                _actionsViewMock.ExportEnabled = false;
                _actionsViewMock.ImportEnabled = false;
                _actionsViewMock.RenameEnabled = false;

                m_controller.EditEventHandler();

                Assert.IsFalse(m_showerMock.m_bPopupPressEditor);
                Assert.IsFalse(m_modelMock.m_bWritePressCalled);

                Assert.IsFalse(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsFalse(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// GetSelectedPress throws: the same exception reaches the error box, the editor never
            /// opens, and the rebuild in the catch re-enables every action because an item is still
            /// selected.
            /// </summary>
            [Test]
            public void testEditHandler_BadCB()
            {
                m_modelMock.m_bIsItemSelectionListSelected = true;
                m_modelMock.m_exGetSelectedPressDefinition = new Exception("gotcha");
                // Hack to initialize states
                _actionsViewMock.CreateEnabled = false;
                _actionsViewMock.EditEnabled = false;
                _actionsViewMock.DuplicateEnabled = false;
                _actionsViewMock.ExportEnabled = false;
                _actionsViewMock.ImportEnabled = false;
                _actionsViewMock.RenameEnabled = false;

                m_controller.EditEventHandler();

                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);
                Assert.AreSame(m_modelMock.m_exGetSelectedPressDefinition, m_showerMock.m_exPopupErrorMessageBox);
                Assert.IsFalse(m_showerMock.m_bPopupPressEditor);
                Assert.IsFalse(m_modelMock.m_bWritePressCalled);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsTrue(_actionsViewMock.EditEnabled);
                Assert.IsTrue(_actionsViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionsViewMock.DeleteEnabled);
                Assert.IsTrue(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsTrue(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Confirmed delete: the item is removed, no error is shown because the recorded
            /// exception stays null, and every action ends enabled.
            /// </summary>
            [Test]
            public void TestDeleteUserSaysYes()
            {
                m_modelMock.m_bIsItemSelectionListSelected = true;
                m_modelMock.m_iSelectedIndex = 1;
                m_showerMock.m_bYesNoResult = true;

                m_controller.DeleteEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.IsTrue(m_modelMock.m_bRemoveSelectedPressDefinition);
                Assert.AreSame(m_modelMock.m_exGetSelectedPressDefinition, m_showerMock.m_exPopupErrorMessageBox);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsTrue(_actionsViewMock.EditEnabled);
                Assert.IsTrue(_actionsViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionsViewMock.DeleteEnabled);
                Assert.IsTrue(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsTrue(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Declined delete: the prompt appears, but nothing is removed.
            /// </summary>
            [Test]
            public void TestDeleteUserSaysNo()
            {
                m_modelMock.m_bIsItemSelectionListSelected = true;
                m_modelMock.m_iSelectedIndex = 1;
                m_showerMock.m_bYesNoResult = false;

                m_controller.DeleteEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.IsFalse(m_modelMock.m_bRemoveSelectedPressDefinition);
            }

            /// <summary>
            /// Delete without a selection: neither the prompt nor the removal happens.
            /// </summary>
            [Test]
            public void TestDeleteNoCbSelected()
            {
                m_modelMock.m_bIsItemSelectionListSelected = false;

                m_controller.DeleteEventHandler();

                Assert.IsFalse(m_modelMock.m_bRemoveSelectedPressDefinition);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
            }

            /// <summary>
            /// Duplicate with a new name and save clicked: the selected press itself is renamed to
            /// UniqueName and written, and the list is reloaded.
            /// </summary>
            [Test]
            public void testDuplicateEventHandler()
            {
                m_modelMock.m_bIsItemSelectionListSelected = true;

                m_modelMock.m_selectedPress = PressFactory.Create("pressy", "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);
                m_controller.m_strNewName = "UniqueName";
                m_showerMock.m_bSaveClicked = true;
                m_controller.DuplicateEventHandler();

                Assert.IsNotNull(m_controller.m_nameCheckedUserControl);

                Assert.IsTrue(m_showerMock.m_bPopupPressEditor);
                Assert.AreEqual("UniqueName", m_modelMock.m_writtenPress.GetPressName());
                Assert.AreSame(m_modelMock.m_selectedPress, m_modelMock.m_writtenPress);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsTrue(_actionsViewMock.EditEnabled);
                Assert.IsTrue(_actionsViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionsViewMock.DeleteEnabled);
                Assert.IsTrue(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsTrue(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Rejected name: no editor, no write and no reload, so the selection list stays null
            /// and the preset button states are unchanged.
            /// </summary>
            [Test]
            public void testDuplicateEventHandler_Cancel()
            {
                // Hack to sidestep problem where value isn't cleared correctly between tests.
                _actionsViewMock.CreateEnabled = true;
                _actionsViewMock.EditEnabled = false;
                _actionsViewMock.DuplicateEnabled = false;
                _actionsViewMock.ExportEnabled = false;
                _actionsViewMock.ImportEnabled = true;
                _actionsViewMock.RenameEnabled = false;

                m_modelMock.m_bIsItemSelectionListSelected = true;

                m_controller.m_bGetGoodItemNameInformationVal = false;
                _libraryUserControlMock.m_ArrayListSelectionList = null;

                m_controller.DuplicateEventHandler();

                Assert.IsFalse(m_showerMock.m_bPopupPressEditor);
                Assert.IsNull(m_modelMock.m_writtenPress);
                Assert.IsTrue(!m_modelMock.m_arrItemNames.Equals(_libraryUserControlMock.m_ArrayListSelectionList));

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Duplicate without a selection: the name check never runs, and nothing is written or
            /// reloaded.
            /// </summary>
            [Test]
            public void testDuplicateEventHandler_notSelected()
            {
                _actionsViewMock.CreateEnabled = true;
                _actionsViewMock.EditEnabled = false;
                _actionsViewMock.DuplicateEnabled = false;
                _actionsViewMock.ExportEnabled = false;
                _actionsViewMock.ImportEnabled = true;
                _actionsViewMock.RenameEnabled = false;

                m_modelMock.m_bIsItemSelectionListSelected = false;
                _libraryUserControlMock.m_ArrayListSelectionList = null;

                m_controller.DuplicateEventHandler();

                Assert.IsNull(m_controller.m_nameCheckedUserControl);
                Assert.IsFalse(m_showerMock.m_bPopupPressEditor);
                Assert.IsNull(m_modelMock.m_writtenPress);
                Assert.IsTrue(!m_modelMock.m_arrItemNames.Equals(_libraryUserControlMock.m_ArrayListSelectionList));

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Export with a file chosen: the dialog gets the export filter and the press name, the
            /// selected press is written to that file, and the list and buttons are rebuilt.
            /// </summary>
            [Test]
            public void testExportEventHandler()
            {
                m_showerMock.m_exportFName = "bogusFileName";
                m_modelMock.m_bIsItemSelectionListSelected = true;
                string pressName = "pressy";

                m_modelMock.m_selectedPress = PressFactory.Create(pressName, "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);
                m_controller.ExportEventHandler();

                Assert.AreEqual(m_modelMock.GetFileFilterString(false), m_showerMock.m_exportFileFilter);
                Assert.AreEqual(pressName, m_showerMock.m_exportDefaultFileName);

                Assert.IsTrue(m_modelMock.m_bWritePressToFileCalled);
                Assert.AreSame(m_modelMock.m_selectedPress, m_modelMock.m_writtenPressToFile);
                Assert.AreEqual("bogusFileName", m_modelMock.m_writtenFileName);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsTrue(_actionsViewMock.EditEnabled);
                Assert.IsTrue(_actionsViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionsViewMock.DeleteEnabled);
                Assert.IsTrue(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsTrue(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Export dialog cancelled with a null name: the dialog still receives the filter and
            /// press name, but nothing is written, and the list and buttons keep their preset
            /// values.
            /// </summary>
            [Test]
            public void testExportEventHandler_nullFileName()
            {
                m_showerMock.m_exportFName = null;

                m_modelMock.m_bIsItemSelectionListSelected = true;
                string pressName = "pressy";

                m_modelMock.m_selectedPress = PressFactory.Create(pressName, "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);

                _actionsViewMock.CreateEnabled = false;
                _actionsViewMock.EditEnabled = false;
                _actionsViewMock.DuplicateEnabled = false;
                _actionsViewMock.ExportEnabled = false;
                _actionsViewMock.ImportEnabled = false;
                _actionsViewMock.RenameEnabled = false;
                _libraryUserControlMock.m_ArrayListSelectionList = null;

                m_controller.ExportEventHandler();

                Assert.AreEqual(m_modelMock.GetFileFilterString(false), m_showerMock.m_exportFileFilter);
                Assert.AreEqual(pressName, m_showerMock.m_exportDefaultFileName);

                Assert.IsFalse(m_modelMock.m_bWritePressToFileCalled);
                Assert.IsFalse(m_modelMock.m_arrItemNames.Equals(_libraryUserControlMock.m_ArrayListSelectionList));

                Assert.IsFalse(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsFalse(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Export without a selection: nothing is written or reloaded, and the preset button
            /// states remain.
            /// </summary>
            [Test]
            public void testExportEventHandler_noCBSelected()
            {
                m_showerMock.m_exportFName = null;

                m_modelMock.m_bIsItemSelectionListSelected = false;

                _actionsViewMock.CreateEnabled = false;
                _actionsViewMock.EditEnabled = false;
                _actionsViewMock.DuplicateEnabled = false;
                _actionsViewMock.ExportEnabled = false;
                _actionsViewMock.ImportEnabled = false;
                _actionsViewMock.RenameEnabled = false;
                _libraryUserControlMock.m_ArrayListSelectionList = null;

                m_controller.ExportEventHandler();

                Assert.IsFalse(m_modelMock.m_bWritePressToFileCalled);
                Assert.IsFalse(m_modelMock.m_arrItemNames.Equals(_libraryUserControlMock.m_ArrayListSelectionList));

                Assert.IsFalse(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsFalse(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Import of one press with an unused name: the model reads the chosen file, and the
            /// press is written unchanged. No message or prompt appears, and the list is rebuilt
            /// with only Create and Import enabled.
            /// </summary>
            [Test]
            public void testImportEventHandler_1()
            {
                m_modelMock.m_bIsItemSelectionListSelected = false;
                Press press = PressFactory.Create("validName", "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);
                m_modelMock.m_presses.Add(press);

                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                // The test expects three ReloadItemNames calls in all on this successful path.
                Assert.AreEqual(3, m_modelMock.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_modelMock.m_strFName);

                Assert.IsTrue(m_modelMock.m_bWritePressCalled);
                Assert.AreEqual(1, m_modelMock.m_writtenPresses.Count);
                Assert.AreSame(press, m_modelMock.m_writtenPresses[0]);
                Assert.AreEqual("validName", (m_modelMock.m_writtenPresses[0] as Press).GetPressName());

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_modelMock.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_modelMock.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// Import of three presses with unused names: each is written in file order under its
            /// own name, with no prompt.
            /// </summary>
            [Test]
            public void testImportEventHandler_2()
            {
                m_modelMock.m_bIsItemSelectionListSelected = false;
                Press press1 = PressFactory.Create("validName1", "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);
                Press press2 = PressFactory.Create("validName2", "my comments", EPressType.StandardTitanium, 9, 31f, 31f, 50, false, false, 1);
                Press press3 = PressFactory.Create("validName3", "my comments", EPressType.StandardTitanium, 9, 31f, 31f, 50, false, false, 1);
                m_modelMock.m_presses.Add(press1);
                m_modelMock.m_presses.Add(press2);
                m_modelMock.m_presses.Add(press3);

                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_modelMock.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_modelMock.m_strFName);

                Assert.IsTrue(m_modelMock.m_bWritePressCalled);
                Assert.AreEqual(3, m_modelMock.m_writtenPresses.Count);
                Assert.AreSame(press1, m_modelMock.m_writtenPresses[0]);
                Assert.AreEqual("validName1", (m_modelMock.m_writtenPresses[0] as Press).GetPressName());
                Assert.AreSame(press2, m_modelMock.m_writtenPresses[1]);
                Assert.AreEqual("validName2", (m_modelMock.m_writtenPresses[1] as Press).GetPressName());
                Assert.AreSame(press3, m_modelMock.m_writtenPresses[2]);
                Assert.AreEqual("validName3", (m_modelMock.m_writtenPresses[2] as Press).GetPressName());

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_modelMock.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_modelMock.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// GetPresses throws, which sends the import into the INI fallback. No press is written
            /// and no overwrite prompt appears, and ReloadItemNames is counted once rather than
            /// three times.
            /// </summary>
            [Test]
            public void testImportEventHandler_5()
            {
                m_modelMock.m_bIsItemSelectionListSelected = false;
                m_modelMock.m_getPressesEx = new Exception("gotcha");
                m_showerMock.m_strImportFName = "badfilename";
                m_controller.ImportEventHandler();

                Assert.AreEqual(1, m_modelMock.m_iReloadItemNamesCalled);

                Assert.IsFalse(m_modelMock.m_bWritePressCalled);
                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_modelMock.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_modelMock.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// A name already in the library and the user answers Yes: the press is overwritten
            /// under its existing name, and no message box appears.
            /// </summary>
            [Test]
            public void testImportEventHandler_6()
            {
                m_showerMock.m_bYesNoCancelResult = DialogResult.Yes;

                m_modelMock.m_bIsItemSelectionListSelected = false;
                m_modelMock.m_invalidNames.Add("InvalidName");
                Press press = PressFactory.Create("InvalidName", "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);
                m_modelMock.m_presses.Add(press);

                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_modelMock.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_modelMock.m_strFName);

                Assert.IsTrue(m_modelMock.m_bWritePressCalled);
                Assert.AreEqual(1, m_modelMock.m_writtenPresses.Count);
                Assert.AreSame(press, m_modelMock.m_writtenPresses[0]);
                Assert.AreEqual("InvalidName", (m_modelMock.m_writtenPresses[0] as Press).GetPressName());

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_modelMock.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_modelMock.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupYesNoCancelMessageBoxCalled);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

            /// <summary>
            /// A name already in the library, the user answers No and then the rename is rejected:
            /// nothing is written, but the list is still rebuilt.
            /// </summary>
            [Test]
            public void testImportEventHandler_7()
            {
                m_showerMock.m_bYesNoCancelResult = DialogResult.No;
                m_controller.m_bGetGoodItemNameInformationVal = false;

                m_modelMock.m_bIsItemSelectionListSelected = false;
                m_modelMock.m_invalidNames.Add("InvalidName");
                Press press = PressFactory.Create("InvalidName", "my comments", EPressType.StandardTitanium, 9, 31f, 50f, 31, false, false, 1);
                m_modelMock.m_presses.Add(press);

                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_modelMock.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_modelMock.m_strFName);

                Assert.AreEqual(0, m_modelMock.m_writtenPresses.Count);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_modelMock.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_modelMock.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupYesNoCancelMessageBoxCalled);
                Assert.AreSame(m_modelMock.m_arrItemNames, _libraryUserControlMock.m_ArrayListSelectionList);

                Assert.IsTrue(_actionsViewMock.CreateEnabled);
                Assert.IsFalse(_actionsViewMock.EditEnabled);
                Assert.IsFalse(_actionsViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionsViewMock.DeleteEnabled);
                Assert.IsFalse(_actionsViewMock.ExportEnabled);
                Assert.IsTrue(_actionsViewMock.ImportEnabled);
                Assert.IsFalse(_actionsViewMock.RenameEnabled);
            }

        }
    }
}
