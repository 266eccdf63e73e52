/*
 * Dialog step that collects a new press's name, its number of ink units and its press type, and
 * reports the user's choices through three events. The press type comes from four label/radio
 * pairs. Clicking either half of a pair goes to the same handler. That handler first uses the
 * PressType setter to make its radio the only selected one, then raises PressTypeSelected. Setters
 * that touch controls pass their work to SynchronizedInvokeHelper.ExecuteOnCreateThread with this
 * form as the target. The constructor builds the controls before any label text is changed.
 */
namespace PressLibrary.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ATSIICore;
    using ATSIICore.Help;
    using LibraryUI;
    using PressEditor;
    using PressInterface;
    using XRite.UI.Scalable.Control;
    using XRite.UI.TigerStudio;
    using XRite.UI.TigerStudio.Buttons;
    using XRite.Utility;

    /// <summary>
    /// One form instance serves as the press information view, the press info user control view and
    /// the name control; UserControlForm returns the form itself.
    /// </summary>
    public class FrmCreatePress: FrmEditorsCreate, IPressInformationView, IPressInfoUserControlView, INameUserControl
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private XRite.UI.Scalable.Control.ScalableLabel _lblNonPerfecting;
        private BtnRadio _rdNonPerfecting;
        private XRite.UI.Scalable.Control.ScalableLabel _lblPerfecting;
        private BtnRadio _rdPerfecting;
        private XRite.UI.Scalable.Control.ScalableLabel _lblBlanketToBlanket;
        private BtnRadio _rdBlanketToBlanket;
        private XRite.UI.Scalable.Control.ScalableLabel _lblReversePerfecting;
        private BtnRadio _rdReversePerfecting;
        private NumericEditBox _edtbxNumberInkUnits;
        private ScalableLabel _lblNumberInkUnits;
        private ScalableLabel _lblName;
        private BtnEditBox _edtbxName;

        /// <summary>
        /// Decides how the two perfecting radios map to the reported press type: 0 reports the
        /// clicked type as is, and any other value swaps PERFECTING_END_OVER and
        /// ePressTypeReversePerfecting. It starts at 1, so the swap applies until
        /// SetPerfectingStartOnBottom(0) is called.
        /// </summary>
        private int _perfectingStartOnBottomNumber = 1;

        #endregion

        #region Events

        /// <summary>
        /// Raised after the base Next handling has run; it carries no data, so listeners read the
        /// properties.
        /// </summary>
        public event Action NextButtonClickedEvent;

        /// <summary>
        /// Raised on every numeric value change of the ink unit box; the new count is not passed,
        /// so listeners read NumberOfInks.
        /// </summary>
        public event Action NumberInkUnitsChanged;

        /// <summary>
        /// Carries the press type to report, which for the two perfecting options can differ from
        /// the radio shown as selected.
        /// </summary>
        public event Action<EPressType> PressTypeSelected;

        #endregion

        #region Constructors

        public FrmCreatePress()
        {
            // Controls must exist before the title and label texts below are assigned.
            this.InitializeComponent();
            this.TitleText = ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("CreatePress.Title");
            SetSuperPerfectorOrBlanketToBlanketLblForRadioBtnOption();
            AdjustFormToUsersResolution();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The getter converts the box's numeric text to decimal; the setter converts to double
        /// before passing it to the box.
        /// </summary>
        public decimal NumberOfInks
        {
            get { return Convert.ToDecimal(_edtbxNumberInkUnits.NumericTextValue); }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _edtbxNumberInkUnits.SetValue((double)value);
                });
            }
        }

        public Form UserControlForm
        {
            get { return this; }
        }


        /// <summary>
        /// The getter reads the text box directly, while the setter routes the assignment through
        /// the helper.
        /// </summary>
        public string ItemName
        {
            get { return _edtbxName.Text; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _edtbxName.Text = value;
                });
            }
        }

        /// <summary>
        /// Marks the name box with a red border; nothing in this form sets that border back.
        /// </summary>
        public void HighlightName()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _edtbxName.BorderColor = Color.Red;
            });
        }

        /// <summary>
        /// The getter checks the radios in a fixed order (non-perfecting, perfecting, reverse
        /// perfecting, blanket) and returns the first selected one. Every radio starts unselected,
        /// so reading this before any selection throws ArgumentException.
        /// </summary>
        public EPressType PressType
        {
            get
            {
                if (_rdNonPerfecting.Selected)
                {
                    return EPressType.NON_PERFECTING;
                }

                if (_rdPerfecting.Selected)
                {
                    return EPressType.PERFECTING_END_OVER;
                }

                if (_rdReversePerfecting.Selected)
                {
                    return EPressType.ePressTypeReversePerfecting;
                }

                if (_rdBlanketToBlanket.Selected)
                {
                    return EPressType.BLANKET_TO_BLANKET;
                }

                throw new ArgumentException("No Press Type has been selected");
            }
            set
            {
                // Each branch writes all four radios so exactly one stays selected; a value
                // outside the four handled types throws ArgumentException inside the delegate.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    if (value == EPressType.NON_PERFECTING)
                    {
                        _rdNonPerfecting.Selected = true;
                        _rdPerfecting.Selected = false;
                        _rdReversePerfecting.Selected = false;
                        _rdBlanketToBlanket.Selected = false;
                    }
                    else if (value == EPressType.PERFECTING_END_OVER)
                    {
                        _rdNonPerfecting.Selected = false;
                        _rdPerfecting.Selected = true;
                        _rdReversePerfecting.Selected = false;
                        _rdBlanketToBlanket.Selected = false;
                    }
                    else if (value == EPressType.ePressTypeReversePerfecting)
                    {
                        _rdNonPerfecting.Selected = false;
                        _rdPerfecting.Selected = false;
                        _rdReversePerfecting.Selected = true;
                        _rdBlanketToBlanket.Selected = false;
                    }
                    else if (value == EPressType.BLANKET_TO_BLANKET)
                    {
                        _rdNonPerfecting.Selected = false;
                        _rdPerfecting.Selected = false;
                        _rdReversePerfecting.Selected = false;
                        _rdBlanketToBlanket.Selected = true;
                    }
                    else
                    {
                        throw new ArgumentException("Not a valid Press Type");
                    }
                });
            }
        }

        /// <summary>
        /// Only whether this value is zero matters to the perfecting handlers.
        /// </summary>
        public void SetPerfectingStartOnBottom(int value)
        {
            this._perfectingStartOnBottomNumber = value;
        }

        /// <summary>
        /// Both limits are stored in the numeric box as double and converted to decimal for
        /// callers; each is written without comparing it to the other.
        /// </summary>
        public decimal MaxInkUnits
        {
            get { return (decimal)_edtbxNumberInkUnits.MaxValue; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _edtbxNumberInkUnits.MaxValue = (double)value;
                });
            }
        }

        public decimal MinInkUnits
        {
            get { return (decimal)_edtbxNumberInkUnits.MinValue; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _edtbxNumberInkUnits.MinValue = (double)value;
                });
            }
        }

        #endregion

        #region Control Events and Methods

        /// <summary>
        /// Base Next handling runs before listeners are notified.
        /// </summary>
        protected override void OnNextClicked(object sender, EventArgs e)
        {
            base.OnNextClicked(sender, e);
            NextButtonClickedEvent?.Invoke();
        }

        protected override void OnHelpClicked(object sender, EventArgs e)
        {
            base.OnHelpClicked(sender, e);

            // Opens the help topic PE_Create.htm for this form's type.
            HelpHelper.CreateHelpEvent(this.GetType(), this, "PE_Create.htm").DisplayHelpDialog();
        }

        /// <summary>
        /// DialogResult is set to Cancel before closing, so a modal caller sees Cancel.
        /// </summary>
        protected override void OnCancelClicked(object sender, EventArgs e)
        {
            base.OnCancelClicked(sender, e);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Drops the value passed by the numeric box and raises a parameterless event.
        /// </summary>
        private void OnNumberInksChanged(double numberInks)
        {
            NumberInkUnitsChanged?.Invoke();
        }

        private void OnNonPerfectingSelected(object sender, EventArgs e)
        {
            PressType = EPressType.NON_PERFECTING;
            FirePressTypeSelected(EPressType.NON_PERFECTING);
        }

        /// <summary>
        /// Selects the perfecting radio, then reports a type chosen by the start-on-bottom field: 0
        /// gives PERFECTING_END_OVER, while 1 (the default) gives ePressTypeReversePerfecting.
        /// </summary>
        private void OnPerfectingSelected(object sender, EventArgs e)
        {
            PressType = EPressType.PERFECTING_END_OVER;

            FirePressTypeSelected(_perfectingStartOnBottomNumber == 0 ? EPressType.PERFECTING_END_OVER : EPressType.ePressTypeReversePerfecting);
        }

       
        /// <summary>
        /// Mirrors the perfecting handler: with the field at 0 it reports
        /// ePressTypeReversePerfecting, otherwise PERFECTING_END_OVER. The reverse perfecting radio
        /// stays the one selected either way.
        /// </summary>
        private void OnReversePerfectingSelected(object sender, EventArgs e)
        {
            PressType = EPressType.ePressTypeReversePerfecting;

            FirePressTypeSelected(_perfectingStartOnBottomNumber == 0 ? EPressType.ePressTypeReversePerfecting : EPressType.PERFECTING_END_OVER);
        }


        private void OnBlanketToBlanketSelected(object sender, EventArgs e)
        {
            PressType = EPressType.BLANKET_TO_BLANKET;

            FirePressTypeSelected(EPressType.BLANKET_TO_BLANKET);
        }

        /// <summary>
        /// The only place PressTypeSelected is raised; nothing happens when no listener is
        /// attached.
        /// </summary>
        private void FirePressTypeSelected(EPressType pressType)
        {
           
            PressTypeSelected?.Invoke(pressType);
        }

        /// <summary>
        /// For a Belrero application the blanket, perfecting and non-perfecting labels get the
        /// resource texts Super Perfecting, Perfecting and Straight, and the reverse perfecting
        /// pair is hidden. Otherwise only the blanket label is set, from the Blanket To Blanket
        /// key.
        /// </summary>
        private void SetSuperPerfectorOrBlanketToBlanketLblForRadioBtnOption()
        {
            AUIUtility auiUtility = new AUIUtility(new BelreroApplicationLevel(), ApplicationOptions.ApplicationType);

            if (auiUtility.IsBelreroApplication())
            {
                ChangeLblsAndBtnsTextForBelreroView();
                DisableReversePerfLblAndBtn();
            }
            else
            {
                _lblBlanketToBlanket.Text = ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Blanket To Blanket");
            }
        }

        /// <summary>
        /// Hides both the label and the radio, so neither can be clicked to select reverse
        /// perfecting.
        /// </summary>
        private void DisableReversePerfLblAndBtn()
        {
            _rdReversePerfecting.Visible = false;
            _lblReversePerfecting.Visible = false;
        }

        private void ChangeLblsAndBtnsTextForBelreroView()
        {
            _lblBlanketToBlanket.Text = ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Super Perfecting");
            _lblPerfecting.Text = ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Perfecting");
            _lblNonPerfecting.Text = ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Straight");
        }

        #endregion

        #region Interface Functions

        /// <summary>
        /// Forwards the interface's Load subscriptions to the form's own Load event.
        /// </summary>
        event EventHandler IPressInformationView.Load
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        /// <summary>
        /// These write-only interface members forward to the form's Visible and DialogResult.
        /// </summary>
        bool IPressInformationView.Visible
        {
            set { this.Visible = value; }
        }

        DialogResult IPressInformationView.DialogResult
        {
            set { this.DialogResult = value; }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container only on explicit disposal and only when it exists, then
        /// lets the base form release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreatePress));
            this._lblNonPerfecting = new XRite.UI.Scalable.Control.ScalableLabel();
            this._rdNonPerfecting = new XRite.UI.TigerStudio.Buttons.BtnRadio();
            this._lblPerfecting = new XRite.UI.Scalable.Control.ScalableLabel();
            this._rdPerfecting = new XRite.UI.TigerStudio.Buttons.BtnRadio();
            this._lblBlanketToBlanket = new XRite.UI.Scalable.Control.ScalableLabel();
            this._rdBlanketToBlanket = new XRite.UI.TigerStudio.Buttons.BtnRadio();
            this._lblReversePerfecting = new ScalableLabel();
            this._rdReversePerfecting = new BtnRadio();
            this._edtbxNumberInkUnits = new XRite.UI.TigerStudio.NumericEditBox();
            this._lblNumberInkUnits = new XRite.UI.Scalable.Control.ScalableLabel();
            this._lblName = new XRite.UI.Scalable.Control.ScalableLabel();
            this._edtbxName = new XRite.UI.TigerStudio.Buttons.BtnEditBox();
            this.SuspendLayout();
            // 
            // _lblNonPerfecting
            // 
            resources.ApplyResources(this._lblNonPerfecting, "_lblNonPerfecting");
            this._lblNonPerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblNonPerfecting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblNonPerfecting.CausesValidation = false;
            this._lblNonPerfecting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblNonPerfecting.Name = "_lblNonPerfecting";
            this._lblNonPerfecting.PaintBorder = false;
            this._lblNonPerfecting.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._lblNonPerfecting.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._lblNonPerfecting.XRiteFontType = XRite.UI.EFontType.Regular;
            this._lblNonPerfecting.Click += OnNonPerfectingSelected;
            // 
            // _rdNonPerfecting
            // 
            resources.ApplyResources(this._rdNonPerfecting, "_rdNonPerfecting");
            this._rdNonPerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._rdNonPerfecting.Icon = null;
            this._rdNonPerfecting.IconLocation = new System.Drawing.Point(0, 0);
            this._rdNonPerfecting.IconSize = new System.Drawing.Size(0, 0);
            this._rdNonPerfecting.InActive = false;
            this._rdNonPerfecting.Name = "_rdNonPerfecting";
            this._rdNonPerfecting.Selected = false;
            this._rdNonPerfecting.TextVerticalCentered = true;
            this._rdNonPerfecting.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._rdNonPerfecting.XRiteFontSize = XRite.UI.EFontSize.Small;
            this._rdNonPerfecting.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this._rdNonPerfecting.XRiteFontType = XRite.UI.EFontType.Regular;
            this._rdNonPerfecting.Click += OnNonPerfectingSelected;
            // 
            // _lblPerfecting
            // 
            resources.ApplyResources(this._lblPerfecting, "_lblPerfecting");
            this._lblPerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblPerfecting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblPerfecting.CausesValidation = false;
            this._lblPerfecting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblPerfecting.Name = "_lblPerfecting";
            this._lblPerfecting.PaintBorder = false;
            this._lblPerfecting.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._lblPerfecting.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._lblPerfecting.XRiteFontType = XRite.UI.EFontType.Regular;
            this._lblPerfecting.Click += OnPerfectingSelected;
            // 
            // _rdPerfecting
            // 
            resources.ApplyResources(this._rdPerfecting, "_rdPerfecting");
            this._rdPerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._rdPerfecting.Icon = null;
            this._rdPerfecting.IconLocation = new System.Drawing.Point(0, 0);
            this._rdPerfecting.IconSize = new System.Drawing.Size(0, 0);
            this._rdPerfecting.InActive = false;
            this._rdPerfecting.Name = "_rdPerfecting";
            this._rdPerfecting.Selected = false;
            this._rdPerfecting.TextVerticalCentered = true;
            this._rdPerfecting.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._rdPerfecting.XRiteFontSize = XRite.UI.EFontSize.Small;
            this._rdPerfecting.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this._rdPerfecting.XRiteFontType = XRite.UI.EFontType.Regular;
            this._rdPerfecting.Click += OnPerfectingSelected;
            // 
            // _lblBlanketToBlanket
            // 
            resources.ApplyResources(this._lblBlanketToBlanket, "_lblBlanketToBlanket");
            this._lblBlanketToBlanket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblBlanketToBlanket.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblBlanketToBlanket.CausesValidation = false;
            this._lblBlanketToBlanket.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblBlanketToBlanket.Name = "_lblBlanketToBlanket";
            this._lblBlanketToBlanket.PaintBorder = false;
            this._lblBlanketToBlanket.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._lblBlanketToBlanket.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._lblBlanketToBlanket.XRiteFontType = XRite.UI.EFontType.Regular;
            this._lblBlanketToBlanket.Click += OnBlanketToBlanketSelected;
            // 
            // _rdBlanketToBlanket
            // 
            resources.ApplyResources(this._rdBlanketToBlanket, "_rdBlanketToBlanket");
            this._rdBlanketToBlanket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._rdBlanketToBlanket.Icon = null;
            this._rdBlanketToBlanket.IconLocation = new System.Drawing.Point(0, 0);
            this._rdBlanketToBlanket.IconSize = new System.Drawing.Size(0, 0);
            this._rdBlanketToBlanket.InActive = false;
            this._rdBlanketToBlanket.Name = "_rdBlanketToBlanket";
            this._rdBlanketToBlanket.Selected = false;
            this._rdBlanketToBlanket.TextVerticalCentered = true;
            this._rdBlanketToBlanket.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._rdBlanketToBlanket.XRiteFontSize = XRite.UI.EFontSize.Small;
            this._rdBlanketToBlanket.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this._rdBlanketToBlanket.XRiteFontType = XRite.UI.EFontType.Regular;
            this._rdBlanketToBlanket.Click += OnBlanketToBlanketSelected;
            //
            // _lblReversePerfecting
            //
            resources.ApplyResources(this._lblReversePerfecting, "_lblReversePerfecting");
            this._lblReversePerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblReversePerfecting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblReversePerfecting.CausesValidation = false;
            this._lblReversePerfecting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblReversePerfecting.Name = "_lblReversePerfecting";
            this._lblReversePerfecting.PaintBorder = false;
            this._lblReversePerfecting.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._lblReversePerfecting.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._lblReversePerfecting.XRiteFontType = XRite.UI.EFontType.Regular;
            this._lblReversePerfecting.Click += OnReversePerfectingSelected;
            //
            // _rdReversePerfecting
            //
            resources.ApplyResources(this._rdReversePerfecting, "_rdReversePerfecting");
            this._rdReversePerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._rdReversePerfecting.Icon = null;
            this._rdReversePerfecting.IconLocation = new System.Drawing.Point(0, 0);
            this._rdReversePerfecting.IconSize = new System.Drawing.Size(0, 0);
            this._rdReversePerfecting.InActive = false;
            this._rdReversePerfecting.Name = "_rdReversePerfecting";
            this._rdReversePerfecting.Selected = false;
            this._rdReversePerfecting.TextVerticalCentered = true;
            this._rdReversePerfecting.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._rdReversePerfecting.XRiteFontSize = XRite.UI.EFontSize.Small;
            this._rdReversePerfecting.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this._rdReversePerfecting.XRiteFontType = XRite.UI.EFontType.Regular;
            this._rdReversePerfecting.Click += OnReversePerfectingSelected;
            // 
            // _edtbxNumberInkUnits
            // 
            resources.ApplyResources(this._edtbxNumberInkUnits, "_edtbxNumberInkUnits");
            this._edtbxNumberInkUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._edtbxNumberInkUnits.DisplayValueAsInteger = true;
            this._edtbxNumberInkUnits.Name = "_edtbxNumberInkUnits";
            this._edtbxNumberInkUnits.RoundCorners = 10;
            this._edtbxNumberInkUnits.Suffix = null;
            this._edtbxNumberInkUnits.NumericValueChanged += OnNumberInksChanged;
            // 
            // _lblNumberInkUnits
            // 
            resources.ApplyResources(this._lblNumberInkUnits, "_lblNumberInkUnits");
            this._lblNumberInkUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblNumberInkUnits.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblNumberInkUnits.CausesValidation = false;
            this._lblNumberInkUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblNumberInkUnits.Name = "_lblNumberInkUnits";
            this._lblNumberInkUnits.PaintBorder = false;
            this._lblNumberInkUnits.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._lblNumberInkUnits.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._lblNumberInkUnits.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // _lblName
            // 
            resources.ApplyResources(this._lblName, "_lblName");
            this._lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblName.CausesValidation = false;
            this._lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblName.Name = "_lblName";
            this._lblName.PaintBorder = false;
            this._lblName.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._lblName.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._lblName.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // _edtbxName
            // 
            resources.ApplyResources(this._edtbxName, "_edtbxName");
            this._edtbxName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._edtbxName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edtbxName.Name = "_edtbxName";
            this._edtbxName.PasswordChar = '\0';
            this._edtbxName.PreventKeyboard = false;
            this._edtbxName.RoundCorners = 10;
            // 
            // FrmCreatePress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._lblName);
            this.Controls.Add(this._edtbxName);
            this.Controls.Add(this._edtbxNumberInkUnits);
            this.Controls.Add(this._lblNumberInkUnits);
            this.Controls.Add(this._lblBlanketToBlanket);
            this.Controls.Add(this._rdBlanketToBlanket);
            this.Controls.Add(this._lblReversePerfecting);
            this.Controls.Add(this._rdReversePerfecting);
            this.Controls.Add(this._lblPerfecting);
            this.Controls.Add(this._rdPerfecting);
            this.Controls.Add(this._lblNonPerfecting);
            this.Controls.Add(this._rdNonPerfecting);
            this.Name = "FrmCreatePress";
            this.Controls.SetChildIndex(this._rdNonPerfecting, 0);
            this.Controls.SetChildIndex(this._lblNonPerfecting, 0);
            this.Controls.SetChildIndex(this._rdPerfecting, 0);
            this.Controls.SetChildIndex(this._lblPerfecting, 0);
            this.Controls.SetChildIndex(this._rdReversePerfecting, 0);
            this.Controls.SetChildIndex(this._lblReversePerfecting, 0);
            this.Controls.SetChildIndex(this._rdBlanketToBlanket, 0);
            this.Controls.SetChildIndex(this._lblBlanketToBlanket, 0);
            this.Controls.SetChildIndex(this._lblNumberInkUnits, 0);
            this.Controls.SetChildIndex(this._edtbxNumberInkUnits, 0);
            this.Controls.SetChildIndex(this._edtbxName, 0);
            this.Controls.SetChildIndex(this._lblName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
