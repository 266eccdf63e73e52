/*
 * A scalable panel that shows one ink well: a label with the well's number, and top and bottom
 * picture boxes whose visibility marks which sides are shown. The designer code builds the child
 * controls, and InitInkWell fills them from three values or from a TPressInkWellInfo record.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ATSIICore;


namespace PressEditor.UI
{
	/// <summary>
	/// Summary description for PnlInkWellTopBottom.
	/// </summary>
	public class PnlInkWellTopBottom : XRite.UI.Scalable.Control.ScalablePanel
	{
    private XRite.UI.Scalable.Control.ScalablePictureBox _pnlInkWellTop;
    private XRite.UI.Scalable.Control.ScalablePictureBox _pnlInkWellBottom;
    private XRite.UI.Scalable.Control.ScalableLabel m_lblInkWellNumber;

    /// <summary>
    /// Leaves the number label and both picture boxes at their designer resource defaults.
    /// </summary>
    public PnlInkWellTopBottom()
		{
      // This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		public PnlInkWellTopBottom(int iInkWellNum, bool bIsTopVisible, 
      bool bIsBottomVisible)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must come after InitializeComponent, because InitInkWell writes to the child
			// controls that it creates.
			InitInkWell(iInkWellNum,bIsTopVisible,bIsBottomVisible);
		}
		/// <summary> 
		/// InitInkWell: sets the inkwell parameters for this ink well
		/// </summary>
		protected void InitInkWell(int iInkWellNum, bool bIsTopVisible, 
      bool bIsBottomVisible)
		{
			m_lblInkWellNumber.Text	= iInkWellNum.ToString();
			_pnlInkWellTop.Visible	= bIsTopVisible;
			_pnlInkWellBottom.Visible	= bIsBottomVisible;
		}
		
		public void InitInkWell(TPressInkWellInfo tInkWellInfo)
		{
			InitInkWell(tInkWellInfo.m_iInkWellNum,
				tInkWellInfo.m_bTopVisible,
				tInkWellInfo.m_bBottomVisible);
		}

		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlInkWellTopBottom));
      this.m_lblInkWellNumber = new XRite.UI.Scalable.Control.ScalableLabel();
      this._pnlInkWellTop = new XRite.UI.Scalable.Control.ScalablePictureBox();
      this._pnlInkWellBottom = new XRite.UI.Scalable.Control.ScalablePictureBox();
      ((System.ComponentModel.ISupportInitialize)(this._pnlInkWellTop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pnlInkWellBottom)).BeginInit();
      this.SuspendLayout();
      // 
      // m_lblInkWellNumber
      // 
      resources.ApplyResources(this.m_lblInkWellNumber, "m_lblInkWellNumber");
      this.m_lblInkWellNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this.m_lblInkWellNumber.BorderColor = System.Drawing.Color.Red;
      this.m_lblInkWellNumber.CausesValidation = false;
      this.m_lblInkWellNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this.m_lblInkWellNumber.Name = "m_lblInkWellNumber";
      this.m_lblInkWellNumber.PaintBorder = false;
      this.m_lblInkWellNumber.XRiteFontSize = XRite.UI.EFontSize.Normal1x;
      this.m_lblInkWellNumber.XRiteFontType = XRite.UI.EFontType.Normal;
      // 
      // _pnlInkWellTop
      // 
      resources.ApplyResources(this._pnlInkWellTop, "_pnlInkWellTop");
      this._pnlInkWellTop.Name = "_pnlInkWellTop";
      this._pnlInkWellTop.TabStop = false;
      this._pnlInkWellTop.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      // 
      // _pnlInkWellBottom
      // 
      resources.ApplyResources(this._pnlInkWellBottom, "_pnlInkWellBottom");
      this._pnlInkWellBottom.Name = "_pnlInkWellBottom";
      this._pnlInkWellBottom.TabStop = false;
      this._pnlInkWellBottom.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      // 
      // PnlInkWellTopBottom
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this.Controls.Add(this._pnlInkWellBottom);
      this.Controls.Add(this._pnlInkWellTop);
      this.Controls.Add(this.m_lblInkWellNumber);
      this.Name = "PnlInkWellTopBottom";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this._pnlInkWellTop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pnlInkWellBottom)).EndInit();
      this.ResumeLayout(false);

		}
	   
	}
}
