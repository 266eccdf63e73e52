/*
 * Drives a library screen. It connects a selection list and the action buttons to a LibraryModel,
 * keeps the model's selected index in step with the list, and enables actions according to the
 * selection. The constructor subscribes to the view events, then fills the list and sets the
 * buttons, so the model must already be able to list its items. Derived classes supply create,
 * edit, duplicate, delete, import and export; rename is handled here with a name dialog shown
 * through Shower. After a create or rename, the list is reloaded from the model and the buttons
 * are refreshed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ATSIICore.Editors;
using ATSIICore.Library.Model;
using GenericGUI;
using LibraryUI;
using XRite.Help.UI;

namespace ATSIICore.Library
{
    /// <summary>
    /// Runs a library: its list of items and its actions.
    /// </summary>
    public abstract class LibraryController
    {
        protected readonly ILibraryUserControl m_userControl;
        protected readonly IEditorActionsView m_actionsView;
        protected readonly LibraryModel m_model;
        protected readonly Shower m_shower;
        protected readonly HelpEvent m_helpEvent;
        protected readonly ATS2IniFile _ats2INIFile;
        protected readonly InstrumentOptions _instrumentOptions;
        protected readonly IMeasurementOptions _measurementOptions;

        protected LibraryController(ILibraryUserControl userControl,
                                    IEditorActionsView actionsView,
                                    LibraryModel model,
                                    Shower shower,
                                    HelpEvent helpEvent,
                                    ATS2IniFile ats2INIFile,
                                    InstrumentOptions instrumentOptions,
                                    IMeasurementOptions measurementOptions)
        {
            m_userControl = userControl;
            m_actionsView = actionsView;
            m_model = model;
            m_shower = shower;
            m_helpEvent = helpEvent;
            _ats2INIFile = ats2INIFile;
            _instrumentOptions = instrumentOptions;
            _measurementOptions = measurementOptions;

            // Handlers are attached once and never detached, so the views keep this controller
            // reachable for as long as they live.
            m_userControl.SelectionChanged += OnSelectionChanged;
            m_actionsView.CreateClicked += OnCreateClicked;
            m_actionsView.EditClicked += EditEventHandler;
            m_actionsView.DuplicateClicked += DuplicateEventHandler;
            m_actionsView.RenameClicked += RenameEventHandler;
            m_actionsView.DeleteClicked += DeleteEventHandler;
            m_actionsView.ImportClicked += ImportEventHandler;
            m_actionsView.ExportClicked += ExportEventHandler;

            // With a fresh model ItemListIndex is -1, so null is passed on, IndexOf(null) gives -1
            // and the list is filled with nothing selected.
            ReloadSelectionList();
            RefreshWidgetsEnabled();
        }

        /// <summary>Creates an item; returns its name, or an empty string when none was created.</summary>
        protected abstract string CreateEventHandler();

        protected abstract bool IsMatchingEditorType(EEditorType editorType);

        public abstract string LaunchCreateSequence(IWin32Window owner);

        protected abstract void EditEventHandler();

        protected abstract void DuplicateEventHandler();

        protected abstract void DeleteEventHandler();

        protected abstract void ImportEventHandler();

        protected abstract void ExportEventHandler();

        protected virtual void RenameEventHandler()
        {
            // Does nothing unless the model's index points at an existing item.
            if (m_model.IsItemSelectionListSelected)
            {
                // The old name is read before the dialog changes the text, so the model can be
                // told which item to rename.
                string strCurrentName = SelectedItemName();
                FrmEditName frmEditName = new FrmEditName();
                frmEditName.ItemName = strCurrentName;
                frmEditName.TitleText = string.Format("Rename {0}", m_model.GetLibraryType());

                // Returns only after Cancel or after a name the model accepts; the unchanged
                // current name is already in the list and so counts as taken, which reopens the
                // dialog until the name is changed or the dialog is cancelled.
                if (GetGoodItemNameInformation(frmEditName))
                {
                    try
                    {
                        m_model.RenameLibraryItem(strCurrentName, frmEditName.ItemName);
                    }
                    catch (Exception ex1)
                    {
                        // A failed rename is reported but not rethrown; the reload below still
                        // runs, and because the new name is then not in the list, IndexOf gives
                        // -1.
                        m_shower.PopupErrorMessageBox(ex1);
                    }

                    // The model's ItemListIndex is not set here; in this class it changes only
                    // when the list raises SelectionChanged.
                    ReloadSelectionList(frmEditName.ItemName);
                    RefreshWidgetsEnabled();
                }
            }
        }

        /// <summary>
        /// Shows the name dialog until it is cancelled (false) or holds a valid name (true).
        /// </summary>
        protected virtual bool GetGoodItemNameInformation(INameUserControl nameControl)
        {
            // Each pass shows the same form again; any result other than OK ends the loop with
            // false.
            while (m_shower.PopupDialogAndBlock(nameControl.UserControlForm) == DialogResult.OK)
            {
                if (!m_model.IsInvalidItemName(nameControl.ItemName))
                {
                    return true;
                }
                // Marks the rejected name before the dialog is shown again.
                nameControl.HighlightName();
            }
            return false;
        }

        /// <summary>Reloads the list, keeping the selected item selected.</summary>
        protected void ReloadSelectionList()
        {
            // Reselecting by name rather than by index keeps the same item selected even when the
            // reload moves it to another position.
            ReloadSelectionList(m_model.IsItemSelectionListSelected ? SelectedItemName() : null);
        }

        /// <summary>Reloads the list and selects the item of the given name.</summary>
        protected void ReloadSelectionList(string strNameToSelect)
        {
            // The names are reloaded before they are read, so the index handed to the list matches
            // the fresh list; a null or missing name gives -1.
            m_model.ReloadItemNames();
            ArrayList names = m_model.GetItemNames();
            m_userControl.ReloadSelectionList(names, names.IndexOf(strNameToSelect));
        }

        protected void RefreshWidgetsEnabled()
        {
            bool bSelected = m_model.IsItemSelectionListSelected;
            // Create and Import need no selection and stay enabled; the other actions need a
            // selected item, and Delete also needs the model to allow removing that item.
            m_actionsView.CreateEnabled = true;
            m_actionsView.ImportEnabled = true;
            m_actionsView.EditEnabled = bSelected;
            m_actionsView.DuplicateEnabled = bSelected;
            m_actionsView.RenameEnabled = bSelected;
            m_actionsView.ExportEnabled = bSelected;
            // && short-circuits, so SelectedItemName is called only when the index is valid.
            m_actionsView.DeleteEnabled = bSelected && m_model.CanRemoveLibraryItem(SelectedItemName());
        }

        private string SelectedItemName()
        {
            // Callers must check IsItemSelectionListSelected first, because with index -1 the
            // ArrayList indexer throws.
            return (string)m_model.GetItemNames()[m_model.ItemListIndex];
        }

        private void OnCreateClicked()
        {
            string strName = CreateEventHandler();
            // An empty name means nothing was created, so the list and its selection are left as
            // they are; the buttons are refreshed either way.
            if (strName.Length > 0)
            {
                ReloadSelectionList(strName);
            }
            RefreshWidgetsEnabled();
        }

        private void OnSelectionChanged(int iIndex)
        {
            // The index is stored as given; an out-of-range value such as -1 makes
            // IsItemSelectionListSelected false and disables the item actions.
            m_model.ItemListIndex = iIndex;
            RefreshWidgetsEnabled();
        }
    }
}
