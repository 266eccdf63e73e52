using PressInterface;
using XRite.Utility.Application;

namespace ATSIICore
{
    public interface IApplicationOptions
    {
        int MaximumNumberOfSupportedInkwells(EPressType pressType);

        int MaximumInkWellsPerSideForPerfecting();
    }

    /// <summary>
    /// The options of this version of the application.
    /// </summary>
    public class ApplicationOptions : IApplicationOptions
    {
        /// <summary>The ink units this version supports: as many as the ink well panel shows.</summary>
        private const int MAX_INK_UNITS = 16;

        /// <summary>The configured flavour of the application.</summary>
        public static EApplicationType ApplicationType { get; set; }

        public static int MaximumNumberOfSupportedInkwells(EPressType pressType)
        {
            return MAX_INK_UNITS;
        }

        int IApplicationOptions.MaximumNumberOfSupportedInkwells(EPressType pressType)
        {
            return MaximumNumberOfSupportedInkwells(pressType);
        }

        public int MaximumInkWellsPerSideForPerfecting()
        {
            return MAX_INK_UNITS;
        }
    }
}
