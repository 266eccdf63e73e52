/*
 * A name dialog built on the wizard page: one labelled edit box whose text is ItemName. Next, or
 * Enter in the box, sets DialogResult.OK, and Cancel sets DialogResult.Cancel, either of which
 * closes the modal dialog. The caller then reads ItemName; if it rejects the name, it calls
 * HighlightName and shows the same form again. Help opens the topic about editing names.
 */
namespace LibraryUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using XRite.UI.Scalable.Control;
    using XRite.UI.TigerStudio.Buttons;

    /// <summary>
    /// Dialog asking for the name of a library item (duplicate, import, ...).
    /// Next closes it with DialogResult.OK, Cancel with DialogResult.Cancel.
    /// The callers set TitleText.
    /// </summary>
    public class FrmEditName : FrmEditorsCreate, INameUserControl, IEditBox
    {
        #region Fields

        private ScalableLabel m_lblName;
        private BtnEditBox m_edtbxName;

        #endregion

        #region Constructors

        public FrmEditName()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public string ItemName
        {
            get { return m_edtbxName.Text; }
            set { m_edtbxName.Text = value; }
        }

        /// <summary>
        /// Returns the form itself, so a caller that holds only INameUserControl can show it
        /// modally.
        /// </summary>
        public Form UserControlForm
        {
            get { return this; }
        }

        public void HighlightName()
        {
            // Only the border colour changes; the text stays, so the user can correct it.
            m_edtbxName.BorderColor = Color.Red;
        }

        public void FireEditBoxClick()
        {
            m_edtbxName.FireEditBoxClick();
        }

        #endregion

        #region Control Events and Methods

        protected override void OnNextClicked(object sender, EventArgs e)
        {
            base.OnNextClicked(sender, e);
            // Setting DialogResult on a modal form closes it, and ShowDialog returns this value.
            this.DialogResult = DialogResult.OK;
        }

        protected override void OnCancelClicked(object sender, EventArgs e)
        {
            base.OnCancelClicked(sender, e);
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void OnHelpClicked(object sender, EventArgs e)
        {
            base.OnHelpClicked(sender, e);
            // CreateHelpEvent ignores the type argument; only the topic path and this form reach
            // the help event.
            ATSIICore.Help.HelpHelper.CreateHelpEvent(this.GetType(), this, "LibraryUI\\EditName.htm").DisplayHelpDialog();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the name box acts as Next, and returning true keeps the key from being
            // handled again; every other key goes to the base handling.
            if (keyData == Keys.Enter && m_edtbxName.ContainsFocus)
            {
                OnNextClicked(m_edtbxName, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Designer generated code

        private void InitializeComponent()
        {
            this.m_lblName = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_edtbxName = new XRite.UI.TigerStudio.Buttons.BtnEditBox();
            this.SuspendLayout();
            // 
            // m_lblName
            // 
            this.m_lblName.AutoSize = true;
            this.m_lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblName.CausesValidation = false;
            this.m_lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblName.Location = new System.Drawing.Point(40, 84);
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.PaintBorder = false;
            this.m_lblName.Text = "Name";
            this.m_lblName.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblName.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.m_lblName.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // m_edtbxName
            // 
            this.m_edtbxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_edtbxName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_edtbxName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_edtbxName.Location = new System.Drawing.Point(40, 112);
            this.m_edtbxName.Name = "m_edtbxName";
            this.m_edtbxName.PasswordChar = '\0';
            this.m_edtbxName.PreventKeyboard = false;
            this.m_edtbxName.RoundCorners = 10;
            this.m_edtbxName.Size = new System.Drawing.Size(520, 40);
            this.m_edtbxName.TabIndex = 0;
            // 
            // FrmEditName
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 260);
            this.Controls.Add(this.m_edtbxName);
            this.Controls.Add(this.m_lblName);
            this.Name = "FrmEditName";
            this.Controls.SetChildIndex(this.m_lblName, 0);
            this.Controls.SetChildIndex(this.m_edtbxName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
