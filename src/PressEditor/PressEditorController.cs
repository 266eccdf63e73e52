using System;
using System.Collections;
using XRite.Utility.Units;

namespace PressEditor
{
    /// <summary>
    /// Summary description for PressEditorController.
    /// </summary>
    public partial class PressEditorController
    {
        private readonly FrmPressEditor m_editorForm;
        private readonly PressEditorUserControl m_userControl;
        private readonly PressEditorModel m_model;
        private readonly IInkWellsCalculator m_inkWellsCalculator;

        /// <summary>
        /// editorForm and model must be non-null. inkWellsCalculator is not checked, but
        /// ReInitInkWells reads it during construction, so a null one throws there.
        /// </summary>
        public PressEditorController(FrmPressEditor editorForm, PressEditorModel model,
                                    IInkWellsCalculator inkWellsCalculator, int iMaxZones, int iMinZones,
                                    int iMaxZoneWidth, int iMinZoneWidth, IUnit unit, int iMaxNumberOfSupportedInkWells)
        {
            if (editorForm == null)
            {
                throw new ArgumentNullException("editorForm");
            }
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            m_editorForm = editorForm;
            // Limits and the unit label are pushed to the control before Initialize writes the
            // press values into it.
            m_userControl = editorForm.PressEditorControl;
            m_userControl.SetUnitLabel(unit);
            m_userControl.SetMaxZones(iMaxZones);
            m_userControl.SetMinZones(iMinZones);
            m_userControl.SetMaxZoneWidth(iMaxZoneWidth, unit);
            m_userControl.SetMinZoneWidth(iMinZoneWidth, unit);

            m_model = model;
            m_inkWellsCalculator = inkWellsCalculator;
            
            // m_model and m_inkWellsCalculator must be assigned first, because this call and
            // ConstructorInit both read them.
            UpdateMaxInkUnits(m_model.Press.GetPressType(), iMaxNumberOfSupportedInkWells);
            ConstructorInit();


            // Handlers are attached after initialization, so the initial values do not trigger
            // them.
            m_editorForm.PressInkWells.eTumblerClicked += TumblerClicked;

            m_editorForm.m_pressEditorUserControl.eNumberOfInksClickedEventHandler +=
                new PressEditorUserControl.NumberOfInksClickedEventHandler(OnNumberOfInksClickedEventHandler);
            
        }
        
        /// <summary>
        /// Rebuilds the ink wells from the model. Call it after any change to the ink count or the
        /// tumbler location.
        /// </summary>
        private void ReInitInkWells()
        {
            ArrayList vecInfo = m_model.GetTPressInkWellInfo();
            int iTumblerLocation = m_model.GetTumblerLocation();

            this.m_editorForm.PressInkWells.ReInit(vecInfo, iTumblerLocation,
                                                   m_inkWellsCalculator.MaximumInkWellsPerSide);
        }

        /// <summary>
        /// This method completes the initialization of the user
        /// control based on the Press passed to the constructor
        /// </summary>
        private void ConstructorInit()
        {
            // This all done so that when form is created
            // it's done in the proper state

            Initialize();
        }

        /// <summary>
        /// This is called from the constructor, so an override runs before a derived class's
        /// constructor body.
        /// </summary>
        protected virtual void Initialize()
        {
            // Initialize the form text boxes

            m_userControl.PressName = m_model.Press.GetPressName();
            // A double that is NaN or infinite cannot convert to decimal and throws
            // OverflowException.
            m_userControl.ZoneWidth = (decimal) m_model.Press.ZoneWidth;
            m_userControl.AlleyZoneWidth = (decimal) m_model.Press.AlleyZoneWidth;
            m_userControl.NumberOfZones = (decimal) m_model.Press.ZoneCount;
            m_userControl.TopZoneLocation = m_model.TopZoneLocation;

            int iUnits = m_model.Press.GetInkUnits();
            // Produces plain digits, e.g. 16 becomes "16".
            m_userControl.NumInkUnitsString = String.Concat(iUnits);
            m_userControl.TotalPressWidth = (decimal)m_model.Press.PressSize;

            ReInitInkWells();

            // Only show "Select Turn Unit" label if press is 
            // Perfecting Press - OR - SP Perfecting Press
            if (m_model.Press is PressInterface.PressPerfected)
            {
                m_editorForm.SelectTurnUnitLabelVisible = true;
            }
            else
            {
                m_editorForm.SelectTurnUnitLabelVisible = false;
            }

            // Only show Super Perfecting Controls if press is a SP Press
            if (m_model.Press is PressInterface.PressSuperPerfected)
            {
        
                // Only show reminder label if it is a(sp) perfect press.
                if (!(m_model.Press is PressInterface.PressPerfected))
                {
                    // Inside this branch, the reminder label is hidden only for presses that are
                    // not also PressPerfected. Otherwise its state is left unchanged.
                    m_editorForm.ReminderLabelVisible = false;
                }
                    

                m_editorForm.BottomZoneLocation = m_model.BottomZoneLocation;
            }
            else
            {
                m_editorForm.ReminderLabelVisible = false;
                m_editorForm.GearOperatorUserControlBackVisible = false;
                
            }

            // Get changes when save button is clicked on form
            // (Event fired when form is closed)
            m_editorForm.eSaveButtonClickedEventHandler +=
                new FrmPressEditor.SaveButtonClickedEventHandler(SaveButtonClickedEventHandler);
        }

        /// <summary>
        /// Copies the UI values into the model, then disposes the form. Dispose must stay last,
        /// because the reads above go through the form and its control.
        /// </summary>
        private void SaveButtonClickedEventHandler()
        {
            m_model.SaveButtonClicked = true;

            m_model.TopZoneLocation = m_userControl.TopZoneLocation;
            // Casting a decimal to int truncates toward zero, e.g. 60.9 becomes 60.
            m_model.Press.ZoneCount = (int)m_userControl.NumberOfZones;
            m_model.Press.ZoneWidth = (double)(m_userControl.ZoneWidth);
            m_model.Press.AlleyZoneWidth = (double)(m_userControl.AlleyZoneWidth);

            if (m_model.Press is PressInterface.PressSuperPerfected)
            {
                m_model.BottomZoneLocation = m_editorForm.BottomZoneLocation;
            }

            m_editorForm.Dispose();
        }

        /// <summary>
        /// Only PressPerfected presses store a tumbler location. Clicks on other presses are
        /// ignored.
        /// </summary>
        private void TumblerClicked(int iTumblerNumber)
        {
            PressInterface.PressPerfected myPerfectPress = m_model.Press as PressInterface.PressPerfected;
            if (myPerfectPress != null)
            {
                myPerfectPress.TumblerLocation = iTumblerNumber;
                ReInitInkWells();
            }
        }

        private void OnNumberOfInksClickedEventHandler(float fNumberofInks)
        {
            // Rounds to the nearest integer with ties to even, e.g. 2.5 becomes 2 and 3.5 becomes
            // 4.
            int iNumberOfInks = Convert.ToInt32(fNumberofInks);
            PressInterface.EPressType ePressType = m_model.Press.GetPressType();

            int iMaxNumOfInks = m_model.GetMaxNumberSupportInkwells(ePressType);

            // The minimum of 2 is applied before the cap, so if the maximum is below 2 the maximum
            // wins.
            if (PressInterface.Press.IsPerfectedPress(ePressType))
            {
                if (iNumberOfInks < 2)
                {
                    // Perfecting press and super perfecting press can at least have 2 ink wells
                    iNumberOfInks = 2;
                }
            }

            // Super perfecting presses round down to even and then cap. Other presses are only
            // capped, e.g. 50 with a maximum of 16 gives 16.
            if (ePressType == PressInterface.EPressType.SUPER_PERFECTING)
            {
                iNumberOfInks = this.UpdateNumberOfInksToLowestEvenNumber(iNumberOfInks, iMaxNumOfInks);
            }
            else if ( iNumberOfInks > iMaxNumOfInks)
            {
                iNumberOfInks = iMaxNumOfInks;
            }

            m_model.Press.SetInkUnits(iNumberOfInks);
            
            // Integer division puts the tumbler in the middle, e.g. 5 gives 2, 16 gives 8 and 2
            // gives 1.
            if (HasTumbler(ePressType))
            {
                m_editorForm.PressInkWells.ResetTumbler(); 
                // increasing the number of ink wells resets the tumbler to the middle
                m_model.SetTumblerLocation(iNumberOfInks / 2);
            }

            // The stored count can differ from the clicked one, so the UI is set back to it.
            m_userControl.SetNumberOfInks((decimal)iNumberOfInks);
            ReInitInkWells();
        }

        private bool HasTumbler(PressInterface.EPressType pressType)
        {
            return (PressInterface.Press.IsPerfectedPress(pressType)) && (pressType != PressInterface.EPressType.SUPER_PERFECTING);
        }
       
        /// <summary>
        /// Example: 7 gives 6 and 15 gives 14. If the even value exceeds the maximum, the maximum
        /// is returned as is, even when odd, and the UI is updated by the caller.
        /// </summary>
        private int UpdateNumberOfInksToLowestEvenNumber(int iNumberOfInks, int iMaxNumOfInks)
        {
            int iLowestEven = PressEditorUtility.GetLowestEvenNumberForSuperPerfectingPress(iNumberOfInks);
            
            // must check and not go over max inks allowed, else bad data will get sent to model
            if (iLowestEven > iMaxNumOfInks)
            {
                return iMaxNumOfInks;
            }

            // it's already even and if it is smaller than max
            if (iNumberOfInks != iLowestEven)
            {
                // set the number of inks in the user ui
                m_userControl.SetNumberOfInks((decimal)iLowestEven);
             }

            // return the calculated iLowestEven anyways who cares
            // we already know it's below the max
            return iLowestEven;   
        }
        
        /// <summary>
        /// In density mode the limit is used unchanged. Otherwise super perfecting presses double
        /// it, e.g. 6 gives 12.
        /// </summary>
        private void UpdateMaxInkUnits(PressInterface.EPressType pressType, int iMaxNumberOfUnitsAllowed)
        {
            if (m_model.DensityMode)
            {
                m_editorForm.MaxInkUnits = iMaxNumberOfUnitsAllowed;
                return;
            }

            if (pressType == PressInterface.EPressType.SUPER_PERFECTING)
            {
                m_editorForm.MaxInkUnits = (2 * iMaxNumberOfUnitsAllowed);
            }
            else
            {
                m_editorForm.MaxInkUnits = iMaxNumberOfUnitsAllowed;
            }
        }
    }
}
