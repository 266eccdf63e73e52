// Working replacement for the maker's XRite utility framework (stubs/): the application flavours.
namespace XRite.Utility.Application
{
    public enum EApplicationType
    {
        ScanLab,
        Belrero
    }
}
