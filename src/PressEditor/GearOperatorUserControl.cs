/*
 * Offers a two-way choice between gear and operator zone location, shown as an ascending and a
 * descending radio button, each with its own label. ZoneLocation maps the selection to and from
 * EZoneLocation. A radio click is handed to the base panel's OnControlClicked, and the override
 * OnControlClickedImpl then maps m_iSelectedIndex to the matching event. A label click skips that
 * path and raises the event directly. The owner listens to both events and sets the label text
 * with the zone count.
 */
using System;
using System.Text;
using System.Drawing;
using PressLibrary;
using XRite.UI;
using XRite.UI.Scalable.Control;
using XRite.UI.TigerStudio.Buttons;

namespace PressEditor
{
    /// <summary>
    /// Summary description for GearOperatorUserControl.
    /// </summary>
    public class GearOperatorUserControl : ScalableRadioButtonPanel
    {
    	private ScalableLabel m_lbl1To30;
    	private BtnRadio m_rb30To1;
    	private BtnRadio m_rb1To30;
    	private ScalableLabel m_lbl30To1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
	
        public GearOperatorUserControl()
        {
            //
            // Required designer support
            //
            InitializeComponent();
        }

        /// ============================  UI Test Members - <Connect> to all UI Test Members listed in designer. ===================

        public virtual EZoneLocation ZoneLocation
        {
            // Anything other than the ascending button being selected reads as OPERATOR. That
            // includes the state where neither button is selected, which is how the designer setup
            // leaves them.
            get
            {
                if (m_rb1To30.Selected == true)
                {
                    return EZoneLocation.GEAR;
                }
                else
                {
                    return EZoneLocation.OPERATOR;
                }
            }
            // Sets both buttons so that exactly one is selected; any other value leaves the
            // selection as it was.
            set
            {
                if (value == EZoneLocation.GEAR)
                {
                    m_rb1To30.Selected = true;
                    m_rb30To1.Selected = false;
                }
                else if (value == EZoneLocation.OPERATOR)
                {
                    m_rb1To30.Selected = false;
                    m_rb30To1.Selected = true;
                }
            }
        }

		public delegate void OneToThirtyButtonClicked();
        public event OneToThirtyButtonClicked eOneToThirtyButtonClicked;

		public delegate void ThirtyToOneButtonClicked();
        public event ThirtyToOneButtonClicked eThirtyToOneButtonClicked;

		public virtual string ZoneNumberInZoneLocationText
		{
			// The value fills the {0} slot of both localized format strings. For example, 30 gives
			// Ascending ( 1 - 30 ) and Descending ( 30 - 1 ) when the lookup returns the key text.
			set
			{
				m_lbl1To30.Text = string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Ascending ( 1 - {0} )"), value);
				m_lbl30To1.Text = string.Format(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Descending ( {0} - 1 )"), value);
			}
		}

        //   =========================== End Region  ========================================================

        private void OnRadioClicked(object sender, System.EventArgs e)
        {
            OnControlClicked(sender, e);
        }

        /// <summary>
        /// 	<para>Actual contents used to signal point of invocation.</para>
        /// </summary>
        protected override void OnControlClickedImpl()
        {
            // m_iSelectedIndex indexes this panel's Controls, which hold both labels and both
            // radios. An index that points at a label, or at anything other than the two radios,
            // throws.
            if (this.Controls[m_iSelectedIndex] == m_rb1To30)
            {
                OnOneToThirtyButtonClicked();
            }
            else if (this.Controls[m_iSelectedIndex] == m_rb30To1)
            {
                OnThirtyToOneButtonClicked();
            }
            else
            {
                throw new ApplicationException("An invalid Button was selected");
            }
        }


        private void OnThirtyToOneButtonClicked()
        {
            eThirtyToOneButtonClicked?.Invoke();
        }

        private void OnOneToThirtyButtonClicked()
        {
            eOneToThirtyButtonClicked?.Invoke();
        }

        /// <summary>
        /// Label clicks raise the event without going through the base panel, so they do not change
        /// the radio selection here.
        /// </summary>
        private void Label1To30Clicked(object sender, EventArgs e)
        {
            OnOneToThirtyButtonClicked();
        }

        private void Label30To1Clicked(object sender, EventArgs e)
        {
            OnThirtyToOneButtonClicked();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GearOperatorUserControl));
            this.m_lbl1To30 = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_rb30To1 = new XRite.UI.TigerStudio.Buttons.BtnRadio();
            this.m_rb1To30 = new XRite.UI.TigerStudio.Buttons.BtnRadio();
            this.m_lbl30To1 = new XRite.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();
            // 
            // m_lbl1To30
            // 
            resources.ApplyResources(this.m_lbl1To30, "m_lbl1To30");
            this.m_lbl1To30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lbl1To30.BorderColor = System.Drawing.Color.Red;
            this.m_lbl1To30.CausesValidation = false;
            this.m_lbl1To30.ForeColor = System.Drawing.Color.Black;
            this.m_lbl1To30.Name = "m_lbl1To30";
            this.m_lbl1To30.PaintBorder = false;
            this.m_lbl1To30.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lbl1To30.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_lbl1To30.Click += new System.EventHandler(this.Label1To30Clicked);
            // 
            // m_rb30To1
            // 
            resources.ApplyResources(this.m_rb30To1, "m_rb30To1");
            this.m_rb30To1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_rb30To1.ForeColor = System.Drawing.Color.Black;
            this.m_rb30To1.Icon = null;
            this.m_rb30To1.IconLocation = new System.Drawing.Point(0, 0);
            this.m_rb30To1.IconSize = new System.Drawing.Size(0, 0);
            this.m_rb30To1.InActive = false;
            this.m_rb30To1.Name = "m_rb30To1";
            this.m_rb30To1.Selected = false;
            this.m_rb30To1.TextVerticalCentered = true;
            this.m_rb30To1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_rb30To1.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_rb30To1.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.m_rb30To1.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_rb30To1.Click += new System.EventHandler(this.OnRadioClicked);
            // 
            // m_rb1To30
            // 
            resources.ApplyResources(this.m_rb1To30, "m_rb1To30");
            this.m_rb1To30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_rb1To30.ForeColor = System.Drawing.Color.Black;
            this.m_rb1To30.Icon = null;
            this.m_rb1To30.IconLocation = new System.Drawing.Point(0, 0);
            this.m_rb1To30.IconSize = new System.Drawing.Size(0, 0);
            this.m_rb1To30.InActive = false;
            this.m_rb1To30.Name = "m_rb1To30";
            this.m_rb1To30.Selected = false;
            this.m_rb1To30.TextVerticalCentered = true;
            this.m_rb1To30.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_rb1To30.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_rb1To30.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.m_rb1To30.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_rb1To30.Click += new System.EventHandler(this.OnRadioClicked);
            // 
            // m_lbl30To1
            // 
            resources.ApplyResources(this.m_lbl30To1, "m_lbl30To1");
            this.m_lbl30To1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lbl30To1.BorderColor = System.Drawing.Color.Red;
            this.m_lbl30To1.CausesValidation = false;
            this.m_lbl30To1.ForeColor = System.Drawing.Color.Black;
            this.m_lbl30To1.Name = "m_lbl30To1";
            this.m_lbl30To1.PaintBorder = false;
            this.m_lbl30To1.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lbl30To1.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_lbl30To1.Click += new System.EventHandler(this.Label30To1Clicked);
            // 
            // GearOperatorUserControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.Controls.Add(this.m_lbl1To30);
            this.Controls.Add(this.m_rb30To1);
            this.Controls.Add(this.m_rb1To30);
            this.Controls.Add(this.m_lbl30To1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "GearOperatorUserControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion
    }
}
