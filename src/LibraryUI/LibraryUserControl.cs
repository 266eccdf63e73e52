/*
 * Shows item names in a list box that fills the control and reports the selected index through
 * SelectionChanged. The owner pushes a new list with ReloadSelectionList. That method refills the
 * box, sets the selection and then raises SelectionChanged itself, so listeners hear of the
 * selection after a reload as well as after a user click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LibraryUI
{
    public interface ILibraryUserControl
    {
        /// <summary>Raised with the index of the item the user selected; -1 for none.</summary>
        event Action<int> SelectionChanged;

        void ReloadSelectionList(ArrayList list, int iIndexToSelect);
    }

    /// <summary>
    /// The list of the names of a library's items.
    /// </summary>
    public class LibraryUserControl : UserControl, ILibraryUserControl
    {
        private readonly ListBox m_lstItems;

        public event Action<int> SelectionChanged;

        public LibraryUserControl()
        {
            m_lstItems = new ListBox();
            m_lstItems.Name = "m_lstItems";
            m_lstItems.Dock = DockStyle.Fill;
            m_lstItems.Font = new Font(FontFamily.GenericSansSerif, 12f);
            m_lstItems.IntegralHeight = false;
            // Raised on every index change, including the changes caused by clearing the items and
            // by setting SelectedIndex during a reload.
            m_lstItems.SelectedIndexChanged += delegate { SelectionChanged?.Invoke(m_lstItems.SelectedIndex); };
            Controls.Add(m_lstItems);
        }

        public virtual void ReloadSelectionList(ArrayList list, int iIndexToSelect)
        {
            m_lstItems.BeginUpdate();
            m_lstItems.Items.Clear();
            m_lstItems.Items.AddRange(list.ToArray());
            m_lstItems.EndUpdate();
            // iIndexToSelect must be -1 or a valid index into the new list, or the ListBox throws
            // ArgumentOutOfRangeException.
            m_lstItems.SelectedIndex = iIndexToSelect;
            // Raised here as well because, after Clear, the index may already be the requested one
            // (for example -1), and then the box raises nothing. One reload can therefore reach a
            // listener twice.
            SelectionChanged?.Invoke(m_lstItems.SelectedIndex);
        }
    }
}
