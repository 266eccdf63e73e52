using System.Collections;
using PressInterface;

namespace PressLibrary.Data
{
    /// <summary>
    /// Where presses are kept, by name.
    /// </summary>
    public abstract class PressDataSource
    {
        public abstract ArrayList ListPressNames();

        public abstract Press LoadPress(string name);

        /// <summary>Adds the press, or replaces the one of the same name.</summary>
        public abstract void StorePress(Press press);

        public abstract void RemovePress(string name);

        public abstract void RenamePress(string currentName, string newName);

        public abstract bool CanRemovePress(string name);
    }
}
