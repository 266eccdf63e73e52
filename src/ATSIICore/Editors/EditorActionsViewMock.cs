/*
 * Stands in for the button panel in tests. The Enabled properties are plain stored flags that a
 * test can read after the controller sets them. Each Click method raises the matching event, as a
 * button click would, and does nothing when the event has no subscriber.
 */
using System;

namespace ATSIICore.Editors
{
    /// <summary>
    /// Test helper: an actions view that keeps the Enabled flags and raises the actions on request.
    /// </summary>
    public class EditorActionsViewMock : IEditorActionsView
    {
        public event Action CreateClicked;
        public event Action EditClicked;
        public event Action DuplicateClicked;
        public event Action RenameClicked;
        public event Action DeleteClicked;
        public event Action ImportClicked;
        public event Action ExportClicked;

        /// <summary>
        /// Every flag starts false until the code under test sets it.
        /// </summary>
        public bool CreateEnabled { get; set; }

        public bool EditEnabled { get; set; }

        public bool DuplicateEnabled { get; set; }

        public bool RenameEnabled { get; set; }

        public bool DeleteEnabled { get; set; }

        public bool ImportEnabled { get; set; }

        public bool ExportEnabled { get; set; }

        public void ClickCreate()
        {
            CreateClicked?.Invoke();
        }

        public void ClickEdit()
        {
            EditClicked?.Invoke();
        }

        public void ClickDuplicate()
        {
            DuplicateClicked?.Invoke();
        }

        public void ClickRename()
        {
            RenameClicked?.Invoke();
        }

        public void ClickDelete()
        {
            DeleteClicked?.Invoke();
        }

        public void ClickImport()
        {
            ImportClicked?.Invoke();
        }

        public void ClickExport()
        {
            ExportClicked?.Invoke();
        }
    }
}
