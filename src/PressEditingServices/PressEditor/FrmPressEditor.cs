/*
 * Hosts the press editor control, the ink wells panel, a choose-unit label and a save button in a
 * template form. The constructor builds the designer layout and then fixes sizes and positions by
 * hand. It also binds the help action to a help page and fits the form to the screen resolution.
 * Save clicks are relayed to the owner through an event, and closing the form disposes it. Several
 * properties forward to the inner editor control, so the owner and UI tests can set visibility,
 * zone location and the ink-unit limit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.Help;
using XRite.UI.Scalable.Control;
using XRite.UI.TigerStudio;
using XRite.UI.TigerStudio.Buttons;

namespace PressEditor
{
	public class FrmPressEditor : FrmTemplate
	{
	    public PressEditorUserControl m_pressEditorUserControl;
		private PressEditor.UI.PnlPressInkWells m_pnlPressInkWells;
		private ScalableLabel m_lblChooseUnit;
		private BtnActionHighlighted m_btnSave;
		
		private System.ComponentModel.Container components = null;

        public delegate void SaveButtonClickedEventHandler();
	    public event SaveButtonClickedEventHandler eSaveButtonClickedEventHandler;

		public FrmPressEditor()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so these fixed sizes and positions replace the
			// values applied from resources. It runs before the resolution adjustment below, so
			// that adjustment sees these values.
			FixJapaneseFrenchLayout();

            CloseVisible = true;
            HelpVisible = true;
            InfoVisible = false;
            CenterPanelVisible = true;

		    // The help handler is built for this form's type and the given page path, then bound
		    // to the template's help action.
		    var helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, "PressEditor\\PE_Editor.htm");
            HelpAction += helpEvent.DisplayHelpDialog;

			AdjustFormToUsersResolution();
		}

        private void FixJapaneseFrenchLayout()
        {
            Size = new Size(1100, 850);
            m_btnSave.Size = new Size(186, 44);
            m_lblChooseUnit.Size = new Size(600, 23);
            m_pnlPressInkWells.Size = new Size(1054, 184);
            m_pressEditorUserControl.Size = new Size(1000, 450);

            SetTitleTextSize(new Size(122, 27));
            SetTitleTextLocation(new Point(20, 20));
            m_btnSave.Location = new Point(902, 794);
            m_lblChooseUnit.Location = new Point(250, 569);
            m_pnlPressInkWells.Location = new Point(20, 595);
            m_pressEditorUserControl.Location = new Point(37, 77);

        }

        /// ============================  UI Test Members - <Connect> to all UI Test Members listed in designer. ===================


        public virtual PressEditorUserControl PressEditorControl
        {
            get { return m_pressEditorUserControl; }
        }

        public virtual PressEditor.UI.PnlPressInkWells PressInkWells
        {
            get { return m_pnlPressInkWells; }
        }

        /// <summary>
        /// Write-only: it forwards to the editor control and cannot be read back here.
        /// </summary>
        public virtual bool ReminderLabelVisible
        {
            set { m_pressEditorUserControl.ReminderLabelVisible = value; }
        }

		public virtual bool GearOperatorUserControlBackVisible
		{
			set { m_pressEditorUserControl.GearOperatorUserControlBackVisible = value; }
		}

        public virtual bool SelectTurnUnitLabelVisible
        {
            set { m_lblChooseUnit.Visible = value; }
        }
		
        public virtual EZoneLocation BottomZoneLocation
        {
            get {return m_pressEditorUserControl.BottomZoneLocation;}
            set {m_pressEditorUserControl.BottomZoneLocation = value;}
        }

        /// <summary>
        /// A decimal, unlike the int limits in the calculator; the designer starts it at 16.
        /// </summary>
        public virtual decimal MaxInkUnits
        {
            get { return m_pressEditorUserControl.MaxInkUnits; }
            set { m_pressEditorUserControl.MaxInkUnits = value; }
        }

        //   =========================== End Region  ========================================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPressEditor));
            this.m_lblChooseUnit = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_btnSave = new XRite.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.m_pnlPressInkWells = new PressEditor.UI.PnlPressInkWells();
            this.m_pressEditorUserControl = new PressEditor.PressEditorUserControl();
            this.SuspendLayout();
            // 
            // m_lblChooseUnit
            // 
            resources.ApplyResources(this.m_lblChooseUnit, "m_lblChooseUnit");
            this.m_lblChooseUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblChooseUnit.BorderColor = System.Drawing.Color.Red;
            this.m_lblChooseUnit.CausesValidation = false;
            this.m_lblChooseUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblChooseUnit.Name = "m_lblChooseUnit";
            this.m_lblChooseUnit.PaintBorder = false;
            this.m_lblChooseUnit.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblChooseUnit.XRiteFontType = XRite.UI.EFontType.SansSerif;
            // 
            // m_btnSave
            // 
            resources.ApplyResources(this.m_btnSave, "m_btnSave");
            this.m_btnSave.BackColor = System.Drawing.Color.White;
            this.m_btnSave.ForeColor = System.Drawing.Color.White;
            this.m_btnSave.Icon = null;
            this.m_btnSave.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnSave.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnSave.InActive = false;
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Selected = false;
            this.m_btnSave.TextVerticalCentered = true;
            this.m_btnSave.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnSave.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnSave.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.m_btnSave.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_btnSave.Click += new System.EventHandler(this.SaveButtonClicked);
            // 
            // m_pnlPressInkWells
            // 
            resources.ApplyResources(this.m_pnlPressInkWells, "m_pnlPressInkWells");
            this.m_pnlPressInkWells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlPressInkWells.BackGroundImageSelected = null;
            this.m_pnlPressInkWells.BackGroundImageUnSelected = null;
            this.m_pnlPressInkWells.Name = "m_pnlPressInkWells";
            this.m_pnlPressInkWells.Selected = false;
            // 
            // m_pressEditorUserControl
            // 
            this.m_pressEditorUserControl.AlleyZoneWidth = new decimal(new int[] {
            0,
            0,
            0,
            0});
            resources.ApplyResources(this.m_pressEditorUserControl, "m_pressEditorUserControl");
            this.m_pressEditorUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pressEditorUserControl.BackGroundImageSelected = null;
            this.m_pressEditorUserControl.BackGroundImageUnSelected = null;
            this.m_pressEditorUserControl.BottomZoneLocation = PressEditor.EZoneLocation.GEAR;
            this.m_pressEditorUserControl.ForeColor = System.Drawing.SystemColors.Window;
            this.m_pressEditorUserControl.MaxInkUnits = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.m_pressEditorUserControl.MinInkUnits = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_pressEditorUserControl.Name = "m_pressEditorUserControl";
            this.m_pressEditorUserControl.NumberOfZones = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_pressEditorUserControl.PressName = "";
            this.m_pressEditorUserControl.Selected = false;
            this.m_pressEditorUserControl.TopZoneLocation = PressEditor.EZoneLocation.GEAR;
            this.m_pressEditorUserControl.ZoneWidth = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // FrmPressEditor
            // 
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.ControlBox = false;
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_lblChooseUnit);
            this.Controls.Add(this.m_pnlPressInkWells);
            this.Controls.Add(this.m_pressEditorUserControl);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FrmPressEditor";
            this.Closed += new System.EventHandler(this.CancelButtonClicked);
            this.Controls.SetChildIndex(this.m_pressEditorUserControl, 0);
            this.Controls.SetChildIndex(this.m_pnlPressInkWells, 0);
            this.Controls.SetChildIndex(this.m_lblChooseUnit, 0);
            this.Controls.SetChildIndex(this.m_btnSave, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

	    /// <summary>
	    /// Bound to the form's Closed event rather than to a button, so closing the form in any way
	    /// disposes this instance.
	    /// </summary>
	    private void CancelButtonClicked(object sender, EventArgs e)
	    {
            ((IDisposable)this).Dispose();
        }

		/// <summary>
		/// Raises the event only when something has subscribed. It carries no data, so the handler
		/// must read values through the properties above.
		/// </summary>
		private void SaveButtonClicked(object sender, EventArgs e)
		{
            if (eSaveButtonClickedEventHandler != null) eSaveButtonClickedEventHandler();
		}
	}
}
