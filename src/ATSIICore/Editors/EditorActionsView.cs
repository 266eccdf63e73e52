/*
 * A WinForms flow panel holds seven buttons, one for each library action. It re-raises each
 * button's Click as the matching parameterless event and exposes each button's Enabled state as a
 * property. The panel holds no logic of its own: a controller subscribes to the events and sets
 * the Enabled properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ATSIICore.Editors
{
    /// <summary>
    /// The buttons of the library's actions, in a row.
    /// </summary>
    public class EditorActionsView : FlowLayoutPanel, IEditorActionsView
    {
        private readonly Button m_btnCreate;
        private readonly Button m_btnEdit;
        private readonly Button m_btnDuplicate;
        private readonly Button m_btnRename;
        private readonly Button m_btnDelete;
        private readonly Button m_btnImport;
        private readonly Button m_btnExport;

        public event Action CreateClicked;
        public event Action EditClicked;
        public event Action DuplicateClicked;
        public event Action RenameClicked;
        public event Action DeleteClicked;
        public event Action ImportClicked;
        public event Action ExportClicked;

        public EditorActionsView()
        {
            // 48 pixels leaves room for the 38-pixel-high buttons plus their margins in a single
            // row.
            Height = 48;
            // Each handler uses ?., so a click with no subscriber does nothing; the order of these
            // calls fixes the order of the buttons in the row.
            m_btnCreate = AddButton("Create", delegate { CreateClicked?.Invoke(); });
            m_btnEdit = AddButton("Edit", delegate { EditClicked?.Invoke(); });
            m_btnDuplicate = AddButton("Duplicate", delegate { DuplicateClicked?.Invoke(); });
            m_btnRename = AddButton("Rename", delegate { RenameClicked?.Invoke(); });
            m_btnDelete = AddButton("Delete", delegate { DeleteClicked?.Invoke(); });
            m_btnImport = AddButton("Import", delegate { ImportClicked?.Invoke(); });
            m_btnExport = AddButton("Export", delegate { ExportClicked?.Invoke(); });
        }

        private Button AddButton(string text, EventHandler onClick)
        {
            Button button = new Button();
            button.Text = text;
            // The name follows the field names; for example, "Delete" gives "m_btnDelete".
            button.Name = "m_btn" + text;
            button.Size = new Size(100, 38);
            button.Click += onClick;
            // Adding the button to Controls places it in the flow after the buttons added before
            // it.
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Each Enabled property reads and writes the button's own state, so the view keeps no copy
        /// that could drift out of step.
        /// </summary>
        public bool CreateEnabled
        {
            get { return m_btnCreate.Enabled; }
            set { m_btnCreate.Enabled = value; }
        }

        public bool EditEnabled
        {
            get { return m_btnEdit.Enabled; }
            set { m_btnEdit.Enabled = value; }
        }

        public bool DuplicateEnabled
        {
            get { return m_btnDuplicate.Enabled; }
            set { m_btnDuplicate.Enabled = value; }
        }

        public bool RenameEnabled
        {
            get { return m_btnRename.Enabled; }
            set { m_btnRename.Enabled = value; }
        }

        public bool DeleteEnabled
        {
            get { return m_btnDelete.Enabled; }
            set { m_btnDelete.Enabled = value; }
        }

        public bool ImportEnabled
        {
            get { return m_btnImport.Enabled; }
            set { m_btnImport.Enabled = value; }
        }

        public bool ExportEnabled
        {
            get { return m_btnExport.Enabled; }
            set { m_btnExport.Enabled = value; }
        }
    }
}
