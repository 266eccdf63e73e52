using System;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// Shows the dialogs and message boxes of the application over its parent window.
    /// </summary>
    public class Shower
    {
        public Shower(IWin32Window parent)
        {
            Parent = parent;
        }

        protected Shower()
        {
        }

        public IWin32Window Parent { get; set; }

        /// <summary>Shows the form as a modal dialog.</summary>
        public virtual DialogResult PopupDialogAndBlock(Form form)
        {
            DialogResult result = form.ShowDialog(Parent);

            // Mono leaves the parent disabled when a dialog disposes itself while shown, as the Press Editor does.
            Control parent = Parent as Control;
            if (parent != null)
            {
                parent.Enabled = true;
            }
            return result;
        }

        public virtual void PopupErrorMessageBox(Exception e)
        {
            MessageBox.Show(Parent, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public virtual void PopupMessageBox(string message)
        {
            MessageBox.Show(Parent, message);
        }

        public virtual bool PopupYesNoMessageBox(string message, string title)
        {
            return MessageBox.Show(Parent, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public virtual DialogResult PopupYesNoCancelMessageBox(string message, string title)
        {
            return MessageBox.Show(Parent, message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>Asks for a file to import; null when cancelled.</summary>
        public virtual string PopupImportFileDialog(string fileFilter, string libraryType, string importDirectory)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = fileFilter;
                dialog.Title = "Import " + libraryType;
                dialog.InitialDirectory = importDirectory;
                return dialog.ShowDialog(Parent) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>Asks for the file to export to; null when cancelled.</summary>
        public virtual string PopupExportFileDialogWithDefaultFileName(string fileFilter, string strDefaultFileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = fileFilter;
                dialog.FileName = strDefaultFileName;
                return dialog.ShowDialog(Parent) == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
