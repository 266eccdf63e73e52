namespace LibraryUI
{
    using System.Windows.Forms;

    /// <summary>
    /// A view that asks the user for the name of a library item.
    /// </summary>
    public interface INameUserControl
    {
        /// <summary>
        /// The name entered by the user.
        /// </summary>
        string ItemName { get; set; }

        /// <summary>
        /// The form that shows the name entry.
        /// </summary>
        Form UserControlForm { get; }

        /// <summary>
        /// Marks the entered name as not acceptable.
        /// </summary>
        void HighlightName();
    }
}
