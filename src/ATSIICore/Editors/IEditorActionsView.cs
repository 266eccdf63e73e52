using System;

namespace ATSIICore.Editors
{
    public enum EEditorType
    {
        ePress
    }

    /// <summary>
    /// The actions of a library: one button and one Enabled flag an action.
    /// </summary>
    public interface IEditorActionsView
    {
        event Action CreateClicked;

        event Action EditClicked;

        event Action DuplicateClicked;

        event Action RenameClicked;

        event Action DeleteClicked;

        event Action ImportClicked;

        event Action ExportClicked;

        bool CreateEnabled { get; set; }

        bool EditEnabled { get; set; }

        bool DuplicateEnabled { get; set; }

        bool RenameEnabled { get; set; }

        bool DeleteEnabled { get; set; }

        bool ImportEnabled { get; set; }

        bool ExportEnabled { get; set; }
    }
}
