/*
 * The base page of the create wizard adds Next, Cancel and Help buttons at the bottom right. It
 * routes their clicks, and the template's own help action, to virtual handlers that do nothing
 * here, for derived pages to override. The buttons are laid out from the client size at
 * construction, when the form loads and on each resize. On load they are brought in front of the
 * controls that derived pages add.
 */
namespace LibraryUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using XRite.UI.Scalable.Control;
    using XRite.UI.TigerStudio;
    using XRite.UI.TigerStudio.Buttons;

    /// <summary>
    /// Page of the create wizard of the library editors: the template title plus
    /// Next, Cancel and Help buttons along the bottom.
    /// </summary>
    public class FrmEditorsCreate : FrmTemplate
    {
        #region Fields

        /// <summary>
        /// Space between the buttons and the right and bottom edges; BottomButtonGap is the space
        /// between neighbouring buttons.
        /// </summary>
        private const int BottomButtonMargin = 20;
        private const int BottomButtonGap = 12;

        private BtnActionHighlighted m_btnNext;
        private ScalableButton m_btnCancel;
        private ScalableButton m_btnHelp;

        #endregion

        #region Constructors

        public FrmEditorsCreate()
        {
            InitializeComponent();
            // The template's help action and the Help button both end in OnHelpClicked, so a
            // derived page overrides one method for both.
            HelpAction += OnTemplateHelpAction;
        }

        #endregion

        #region Control Events and Methods

        /// <summary>
        /// The user clicked Next.
        /// </summary>
        protected virtual void OnNextClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The user clicked Cancel.
        /// </summary>
        protected virtual void OnCancelClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The user asked for help (bottom Help button or the template's Help button).
        /// </summary>
        protected virtual void OnHelpClicked(object sender, EventArgs e)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Derived pages put their own controls at the front; the wizard buttons stay on top.
            m_btnHelp.BringToFront();
            // Each call moves the control to the top of the z-order, so Next, brought forward
            // last, ends up frontmost.
            m_btnCancel.BringToFront();
            m_btnNext.BringToFront();
            // The layout runs again because a derived page may have changed the client size after
            // construction.
            LayoutBottomButtons();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutBottomButtons();
        }

        private void OnTemplateHelpAction()
        {
            OnHelpClicked(this, EventArgs.Empty);
        }

        private void OnNextButtonClicked(object sender, EventArgs e)
        {
            OnNextClicked(sender, e);
        }

        private void OnCancelButtonClicked(object sender, EventArgs e)
        {
            OnCancelClicked(sender, e);
        }

        private void OnHelpButtonClicked(object sender, EventArgs e)
        {
            OnHelpClicked(sender, e);
        }

        /// <summary>
        /// Puts Help, Cancel and Next side by side in the bottom right corner.
        /// </summary>
        private void LayoutBottomButtons()
        {
            // Resize events can arrive before InitializeComponent has created the buttons; then
            // there is nothing to place.
            if (m_btnNext == null)
            {
                return;
            }

            // With the designer's 800×500 client size, Next (150×44) goes to (630, 436), Cancel to
            // 630 − 12 − 150 = 468, and Help (120 wide) to 468 − 12 − 120 = 336, all at y 436.
            int y = ClientSize.Height - BottomButtonMargin - m_btnNext.Height;
            int x = ClientSize.Width - BottomButtonMargin - m_btnNext.Width;
            m_btnNext.Location = new Point(x, y);

            x -= BottomButtonGap + m_btnCancel.Width;
            m_btnCancel.Location = new Point(x, y);

            x -= BottomButtonGap + m_btnHelp.Width;
            m_btnHelp.Location = new Point(x, y);
        }

        #endregion

        #region Designer generated code

        private void InitializeComponent()
        {
            this.m_btnNext = new XRite.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.m_btnCancel = new XRite.UI.Scalable.Control.ScalableButton();
            this.m_btnHelp = new XRite.UI.Scalable.Control.ScalableButton();
            this.SuspendLayout();
            // 
            // m_btnNext
            // 
            this.m_btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.Size = new System.Drawing.Size(150, 44);
            this.m_btnNext.TabIndex = 100;
            this.m_btnNext.Text = "Next";
            this.m_btnNext.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnNext.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.m_btnNext.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_btnNext.Click += new System.EventHandler(this.OnNextButtonClicked);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnCancel.ForeColor = System.Drawing.Color.Black;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(150, 44);
            this.m_btnCancel.TabIndex = 101;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnCancel.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.m_btnCancel.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_btnCancel.Click += new System.EventHandler(this.OnCancelButtonClicked);
            // 
            // m_btnHelp
            // 
            this.m_btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnHelp.ForeColor = System.Drawing.Color.Black;
            this.m_btnHelp.Name = "m_btnHelp";
            this.m_btnHelp.Size = new System.Drawing.Size(120, 44);
            this.m_btnHelp.TabIndex = 102;
            this.m_btnHelp.Text = "Help";
            this.m_btnHelp.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnHelp.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.m_btnHelp.XRiteFontType = XRite.UI.EFontType.SansSerif;
            this.m_btnHelp.Click += new System.EventHandler(this.OnHelpButtonClicked);
            // 
            // FrmEditorsCreate
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.m_btnHelp);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnNext);
            this.Name = "FrmEditorsCreate";
            this.Controls.SetChildIndex(this.m_btnHelp, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnNext, 0);
            this.LayoutBottomButtons();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
