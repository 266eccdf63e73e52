/*
 * Answers ink-unit limits for one press type, taking the numbers from the application options.
 * Call SetPressType first, because every property reads the stored type, which otherwise holds the
 * enum's default value.
 */
using ATSIICore;
using PressInterface;


namespace PressEditor
{
    public class InkWellsCalculator : IInkWellsCalculator
    {
        private readonly IApplicationOptions m_applicationOptions;
        private EPressType m_pressType;


        public InkWellsCalculator(IApplicationOptions applicationOptions)
        {
            m_applicationOptions = applicationOptions;
        }

        public void SetPressType(EPressType pressType)
        {
            m_pressType = pressType;
        }

        public int MaximumInkWellsPerSide
        {
            get
            {
                // EProcess and Else share the overall maximum as their per-side limit. Every other
                // type uses the separate perfecting limit from the options.
                if(m_pressType == EPressType.EProcess)return MaxInkUnits;
                if(m_pressType == EPressType.Else)return MaxInkUnits;
                return m_applicationOptions.MaximumInkWellsPerSideForPerfecting();
            }
        }

        public int MaxInkUnits
        {
            get { return m_applicationOptions.MaximumNumberOfSupportedInkwells(m_pressType); }
        }

        /// <summary>
        /// EProcess allows a single unit, and every other type needs at least two.
        /// </summary>
        public int MinInkUnits
        {
            get
            {
                if (m_pressType == EPressType.EProcess)
                    return 1;
                return 2;
            }
        }
    }
}
