// Working replacement for the maker's XRite UI framework (stubs/): IEditBox, something holding an edit box that can be activated.
namespace XRite.UI.TigerStudio.Buttons
{
    /// <summary>Something holding an edit box that can be activated from code.</summary>
    public interface IEditBox
    {
        /// <summary>Activates the edit box as if the user clicked it (focus, text selected).</summary>
        void FireEditBoxClick();
    }
}
