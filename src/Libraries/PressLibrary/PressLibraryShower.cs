namespace PressLibrary
{
    using PressEditor;
    using System.Windows.Forms;
    using XRite.Utility.Units;

    /// <summary>
    /// Use this class to call specific dialogs.
    /// </summary>
    public class PressLibraryShower : GenericGUI.Shower
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PressLibraryShower"/> class.
        /// </summary>
        /// <param name="parent">See <see cref="System.Windows.Forms.NativeWindow"/>.</param>
        public PressLibraryShower(IWin32Window parent) : base(parent)
        {
        }

        /// <summary>
        /// Popups the <see cref="FrmPressEditor"/> window so the user can  edit the given press.
        /// </summary>
        /// <param name="form"> Press Editor Form object. </param>
        /// <param name="model"> Press Editor Model object. </param>
        /// <param name="inkCalculator"> Object to calculate moisture, flag inks etc. </param>
        /// <param name="iMaxZones"> Maximum Number of Zones Supported in the program. </param>
        /// <param name="iMinZones"> Minimum number of Zones Supported by the program. </param>
        /// <param name="iMaxZoneWidth"> Maximum Zone Width. </param>
        /// <param name="iMinZoneWidth">Minimum Zone Width.</param>
        /// <param name="unit">Unit of Measurement supported by program.</param>
        /// <param name="iMaxNumberOfSupportedInkWells"> Maximum number of ink wells supported in this version. </param>
        public virtual void PopupPressEditor(
            FrmPressEditor form,
            PressEditorModel model,
            IInkWellsCalculator inkCalculator,
            int iMaxZones,
            int iMinZones,
            int iMaxZoneWidth,
            int iMinZoneWidth,
            IUnit unit,
            int iMaxNumberOfSupportedInkWells)
        {
            // The controller is not stored here; creating it with the form and model is the only
            // step needed before the dialog opens. It must stay above the popup call so the
            // controller exists before the form is shown. The limits are passed through unchanged.
            new PressEditorController(
                form,
                model,
                inkCalculator,
                iMaxZones,
                iMinZones,
                iMaxZoneWidth,
                iMinZoneWidth,
                unit,
                iMaxNumberOfSupportedInkWells);
            // This call has to come after the controller is built. Swapping the two would show the
            // form before the controller has received it, model and limits.
            PopupDialogAndBlock(form);
        }
    }
}
