/*
 * Answers whether the application runs as the Belrero flavour: AUIUtility keeps the application
 * type given at construction and asks BelreroApplicationLevel to compare it with
 * EApplicationType.Belrero.
 */
using XRite.Utility.Application;

namespace ATSIICore
{
    /// <summary>Tells the Belrero flavour of the application from the others.</summary>
    public class BelreroApplicationLevel
    {
        public bool IsBelrero(EApplicationType applicationType)
        {
            return applicationType == EApplicationType.Belrero;
        }
    }

    public class AUIUtility
    {
        private readonly BelreroApplicationLevel m_belreroApplicationLevel;
        private readonly EApplicationType m_applicationType;

        /// <summary>
        /// The type is fixed here, so a later change to the configured type is not seen by
        /// IsBelreroApplication.
        /// </summary>
        public AUIUtility(BelreroApplicationLevel belreroApplicationLevel, EApplicationType applicationType)
        {
            m_belreroApplicationLevel = belreroApplicationLevel;
            m_applicationType = applicationType;
        }

        public bool IsBelreroApplication()
        {
            return m_belreroApplicationLevel.IsBelrero(m_applicationType);
        }
    }
}
