/*
 * Wraps a PressInterface.Press for the press editor. It translates between the press's boolean
 * settings and EZoneLocation, and builds the tumbler position and per-well visibility that the
 * ink-well display needs. The controller reads these values to fill the UI, writes edited values
 * back on save, and sets SaveButtonClicked so a caller can tell that a save happened. The
 * bottom-zone and tumbler members act only when the press is a PressSuperPerfected or a
 * PressPerfected respectively; otherwise they return fixed values or do nothing.
 */
using System;
using System.Collections;

namespace PressEditor
{
    /// <summary>
    /// Summary description for PressEditorModel.
    /// </summary>
    public class PressEditorModel
    {
        /// <summary>
        /// Rejects a null press, because almost every member dereferences m_press.
        /// </summary>
        public PressEditorModel(PressInterface.Press press, bool bIsDensityMode)
        {
            if (press == null)
            {
                throw new ArgumentNullException("press");
            }

            m_press = press;
            DensityMode = bIsDensityMode;
        }


        /// <summary>
        /// Leaves m_press null; since the field is readonly, only the public constructor can give
        /// the model a press.
        /// </summary>
        protected PressEditorModel()
        {
        }

        /// <summary>
        /// Gets or sets the press comments
        /// </summary>
        public virtual string Comments
        {
            get { return m_press.GetPressComments(); }
            set { m_press.SetPressComments(value); }
        }

        /// <summary>
        /// Gets or sets the zone locations
        /// true = gear, false = operator
        /// </summary>
        public virtual EZoneLocation TopZoneLocation
        {
            get
            {
                // Ascending true maps to GEAR and false to OPERATOR; the setter maps back the same
                // way and treats every value other than GEAR as false.
                if (!m_press.UseTopZoneAscending())
                    return EZoneLocation.OPERATOR;
                else
                    return EZoneLocation.GEAR;
            }
            set
            {
                if (value == EZoneLocation.GEAR)
                {
                    m_press.SetTopZoneAscending(true);
                }
                else
                {
                    m_press.SetTopZoneAscending(false);
                }
            }
        }

        public virtual int GetMaxNumberSupportInkwells(PressInterface.EPressType pressType)
        {
            // Virtual, so tests can replace the application-options lookup.
            return ATSIICore.ApplicationOptions.MaximumNumberOfSupportedInkwells(pressType);
        }

        /// <summary>
        /// Gets or sets if the zone Ascending
        /// true = gear, false = operator
        /// Note: only valid on Super Perfected Press
        /// </summary>
        public virtual EZoneLocation BottomZoneLocation
        {
            get
            {
                // A press that is not super perfected always reports GEAR, and the setter ignores
                // writes for it.
                if (m_press is PressInterface.PressSuperPerfected)
                {
                    if (!((PressInterface.PressSuperPerfected) m_press).UseBottomZoneAscending())
                        return EZoneLocation.OPERATOR;
                    else
                        return EZoneLocation.GEAR;
                }
                else
                    return EZoneLocation.GEAR;
            }
            set
            {
                if (m_press is PressInterface.PressSuperPerfected)
                {
                    if (value == EZoneLocation.GEAR)
                    {
                        ((PressInterface.PressSuperPerfected) m_press).SetBottomZoneAscending(true);
                    }
                    else
                    {
                        ((PressInterface.PressSuperPerfected) m_press).SetBottomZoneAscending(false);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the press
        /// </summary>
        public virtual PressInterface.Press Press
        {
            get { return m_press; }
        }

        /// <summary>
        /// returns a vector of TPressInkWellInfo
        /// </summary>
        /// <returns></returns>
        public ArrayList GetTPressInkWellInfo()
        {
            // NORMAL_PERFECTING and ONE_SIDE_OPTIMIZED get tumbler-based wells, while
            // NON_PERFECTING and SUPER_PERFECTING get plain wells; any other type throws
            // ApplicationException.
            switch (m_press.GetPressType())
            {
                case PressInterface.EPressType.NON_PERFECTING:
                    return GetTPressInkWellInfoNoTumbler(false);
                case PressInterface.EPressType.NORMAL_PERFECTING:
                    return GetTPressInkWellInfoWithTumbler(true);
                case PressInterface.EPressType.SUPER_PERFECTING:
                    return GetTPressInkWellInfoNoTumbler(true);
                case PressInterface.EPressType.ONE_SIDE_OPTIMIZED:
                    return GetTPressInkWellInfoWithTumbler(false);
                default:
                    throw new ApplicationException("Press type not supported");
            }
        }

        public int GetTumblerLocation()
        {
            PressInterface.PressPerfected myPerfectPress = m_press as PressInterface.PressPerfected;
            if (myPerfectPress != null)
            {
                return myPerfectPress.TumblerLocation;
            }
            else
            {
                // -1 marks a press without a tumbler. SetTumblerLocation likewise ignores such
                // presses and stores any value without a range check.
                return -1;
            }
        }
        public void SetTumblerLocation(int iTumblerLocation)
        {
            PressInterface.PressPerfected myPerfectPress = m_press as PressInterface.PressPerfected;
            if (myPerfectPress != null)
            {
                myPerfectPress.TumblerLocation = iTumblerLocation;
            }
        }

        protected ArrayList GetTPressInkWellInfoNoTumbler(bool bIsSuperPerfected)
        {
            ArrayList vectorInfo = new ArrayList();

            int iInkUnits = m_press.GetInkUnits();
            // A super perfected press's ink units cover both sides, so the well count is half of
            // them by integer division: 8 units give 4 wells, 7 give 3. Every well shows both top
            // and bottom.
            if (bIsSuperPerfected)
            {
                iInkUnits /= 2;
            }

            for (int i = 0; i < iInkUnits; i++)
            {
                TPressInkWellInfo newInkInfo = new TPressInkWellInfo();
                newInkInfo.m_iInkWellNum = i + 1;
                newInkInfo.m_bBottomVisible = bIsSuperPerfected;
                newInkInfo.m_bTopVisible = true;

                vectorInfo.Add(newInkInfo);
            }

            return vectorInfo;
        }

        protected ArrayList GetTPressInkWellInfoWithTumbler(bool bNormalPerfecting)
        {
            ArrayList vectorInfo = new ArrayList();
            // the way tumbler is handled, it can only handle <= 16 inkwells
            // any more than that and it gets cut off.  By making iTopNumInkUnits atleast zero
            // we can make the rest of the for loops below work fine and handle only the first 16
            int iTopNumInkUnits = Math.Max(m_press.GetInkUnits() - 16, 0);
            // The bottom count equals the top count, so the loop runs min(units, 16) times: 5
            // units give 5 wells, and 20 units give 20 - 4 = 16.
            int iBottomNumInkUnits = iTopNumInkUnits;

            int iNumValues = m_press.GetInkUnits() - iBottomNumInkUnits;
            for (int i = 0; i < iNumValues; i++)
            {
                TPressInkWellInfo newInkInfo = new TPressInkWellInfo();
                newInkInfo.m_iInkWellNum = i + 1;
                
                // Both branches cast to PressPerfected, which throws InvalidCastException for any
                // other press. For normal perfecting, the top shows for wells up to the tumbler:
                // with tumbler 2 and 5 units, wells 1 and 2 are top and 3 to 5 are bottom.
                // One-side optimized is the reverse.
                if (bNormalPerfecting)
                {
                    newInkInfo.m_bTopVisible = (((PressInterface.PressPerfected) m_press).TumblerLocation >= (i + 1));
                }
                else
                {
                    newInkInfo.m_bTopVisible = (((PressInterface.PressPerfected)m_press).TumblerLocation < (i + 1));
                }

                // Each well is shown on exactly one side.
                newInkInfo.m_bBottomVisible = !newInkInfo.m_bTopVisible;

                vectorInfo.Add(newInkInfo);
            }

            return vectorInfo;
        }

        #region Saved Press Type

        /// <summary>
        /// The controller's save handler sets this to true; it starts false.
        /// </summary>
        public virtual bool SaveButtonClicked
        {
            get { return m_bSaveButtonClicked; }
            set { m_bSaveButtonClicked = value; }
        }

        #endregion

        private bool m_bSaveButtonClicked = false;
        private readonly PressInterface.Press m_press = null;

        /// <summary>
        /// When true, UpdateMaxInkUnits does not double the ink-unit limit for super perfecting
        /// presses.
        /// </summary>
        public bool DensityMode
        {
            get { return m_bIsDensityMode; }
            set { m_bIsDensityMode = value; }
        }

        private bool m_bIsDensityMode = false;

    }
}
