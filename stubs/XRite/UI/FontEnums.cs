// Working replacement for the maker's XRite UI framework (stubs/): the font size, type and style enums of the XRite controls.
namespace XRite.UI
{
    /// <summary>Font size steps of the XRite controls (see <see cref="UiStyle.CreateFont"/>).</summary>
    public enum EFontSize
    {
        Normal1x,
        Small,
        Medium,
        Large,
        XLarge,
        Banner
    }

    /// <summary>Font families of the XRite controls.</summary>
    public enum EFontType
    {
        Normal,
        Regular,
        SansSerif
    }

    /// <summary>Font styles of the XRite controls.</summary>
    public enum EFontStyle
    {
        Regular,
        Bold
    }
}
