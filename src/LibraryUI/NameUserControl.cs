/*
 * Holds a label and a text box for an item name and places them on every layout pass: stacked when
 * the panel is tall enough, side by side otherwise. The properties pass straight through to the
 * two child controls, which InitializeComponent creates in the constructor. The layout step
 * returns early while either control is still null.
 */
namespace LibraryUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using XRite.UI.Scalable.Control;

    /// <summary>
    /// A name label and a text box for the name of a library item.
    /// The label sits above the box when there is room, else beside it.
    /// </summary>
    public class NameUserControl : ScalablePanel
    {
        #region Fields

        private ScalableLabel m_lblName;
        private ScalableTextBox m_tbName;

        #endregion

        #region Constructors

        public NameUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The name in the text box.
        /// </summary>
        public virtual string ItemName
        {
            get { return m_tbName.Text; }
            set { m_tbName.Text = value; }
        }

        /// <summary>
        /// Whether the user can edit the name.
        /// </summary>
        public virtual bool ItemNameTextBoxEnabled
        {
            get { return m_tbName.Enabled; }
            set { m_tbName.Enabled = value; }
        }

        /// <summary>
        /// The text of the name label.
        /// </summary>
        public virtual string NameDescription
        {
            get { return m_lblName.Text; }
            set { m_lblName.Text = value; }
        }

        #endregion

        #region Layout

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutNameControls();
        }

        private void LayoutNameControls()
        {
            if (m_lblName == null || m_tbName == null)
            {
                return;
            }

            Size client = ClientSize;
            Size label = m_lblName.PreferredSize;
            int boxHeight = m_tbName.PreferredHeight;

            // Stacking needs the label height, a 4-pixel gap and the box height. With a label 20
            // high and a box 23 high, the client must be at least 47 high; the default 400x60 size
            // qualifies.
            if (client.Height >= label.Height + 4 + boxHeight)
            {
                // Each control is at least as wide as its preferred or minimum width, so on a
                // narrower panel it extends past the right edge.
                m_lblName.Bounds = new Rectangle(0, 0, Math.Max(label.Width, client.Width), label.Height);
                m_tbName.Bounds = new Rectangle(0, label.Height + 4, Math.Max(20, client.Width), boxHeight);
            }
            else
            {
                // Side by side, the label gets at most half the width, and both controls are
                // centred vertically. For a 300x30 client and a label 120 wide, the label spans 0
                // to 120 and the box starts at x 128 with width 172.
                int labelWidth = Math.Min(label.Width, client.Width / 2);
                m_lblName.Bounds = new Rectangle(0, Math.Max(0, (client.Height - label.Height) / 2), labelWidth, label.Height);
                m_tbName.Bounds = new Rectangle(labelWidth + 8, Math.Max(0, (client.Height - boxHeight) / 2), Math.Max(20, client.Width - labelWidth - 8), boxHeight);
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// The box is added first, so it has the lower index in Controls and sits above the label
        /// where the two overlap.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblName = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_tbName = new XRite.UI.Scalable.Control.ScalableTextBox();
            this.SuspendLayout();
            // 
            // m_lblName
            // 
            this.m_lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblName.BorderColor = System.Drawing.Color.Red;
            this.m_lblName.CausesValidation = false;
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.PaintBorder = false;
            this.m_lblName.Text = "Name";
            this.m_lblName.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblName.XRiteFontType = XRite.UI.EFontType.SansSerif;
            // 
            // m_tbName
            // 
            this.m_tbName.BackColor = System.Drawing.Color.White;
            this.m_tbName.ForeColor = System.Drawing.Color.Black;
            this.m_tbName.IgnoreClick = false;
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.TabIndex = 0;
            this.m_tbName.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_tbName.XRiteFontType = XRite.UI.EFontType.SansSerif;
            // 
            // NameUserControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.Controls.Add(this.m_tbName);
            this.Controls.Add(this.m_lblName);
            this.Name = "NameUserControl";
            this.Size = new System.Drawing.Size(400, 60);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
