using System.Collections;

namespace ATSIICore.Library.Model
{
    /// <summary>
    /// The items of a library, by name, and the item selected in its list.
    /// </summary>
    public abstract class LibraryModel
    {
        private int m_iItemListIndex = -1;

        /// <summary>The index of the selected item in GetItemNames(); -1 when none is.</summary>
        public virtual int ItemListIndex
        {
            get { return m_iItemListIndex; }
            set { m_iItemListIndex = value; }
        }

        public virtual bool IsItemSelectionListSelected
        {
            get { return ItemListIndex >= 0 && ItemListIndex < GetItemNames().Count; }
        }

        public abstract void RenameLibraryItem(string strCurrentName, string strNewName);

        public abstract string GetFileFilterString(bool bForImport);

        public abstract void ReloadItemNames();

        public abstract ArrayList GetItemNames();

        public abstract string GetLibraryType();

        public abstract void RemoveLibraryItem(string name);

        public abstract bool IsPantoneLive();

        public abstract bool CanRemoveLibraryItem(string strName);

        public virtual void RemoveSelectedItem()
        {
            RemoveLibraryItem((string)GetItemNames()[ItemListIndex]);
        }

        /// <summary>A name is invalid when it is empty or taken by another item.</summary>
        public virtual bool IsInvalidItemName(string name)
        {
            return name == null || name.Trim().Length == 0 || GetItemNames().Contains(name);
        }
    }
}
