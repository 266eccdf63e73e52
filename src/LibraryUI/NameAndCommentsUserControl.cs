/*
 * Puts a name entry control and a labelled comments text box on one scalable panel. Pass-through
 * properties expose the comment text and the name box's enabled state, so callers and UI tests
 * need not reach into the child controls. Layout and text come from the designer setup and its
 * resources.
 */
using XRite.UI;
using XRite.UI.Scalable.Control;

namespace LibraryUI
{
    /// <summary>
    /// Summary description for NameAndCommentsUserControl.
    /// </summary>
    public class NameAndCommentsUserControl : ScalablePanel
    {
        private NameUserControl m_nameUserControl;
        private ScalableLabel m_lblComments;
        private ScalableTextBox m_tbComments;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly System.ComponentModel.Container _components;

        /// <summary>
        /// InitializeComponent creates the three child controls, so the properties below depend on
        /// it having run.
        /// </summary>
        public NameAndCommentsUserControl()
        {
            //
            // Required designer support
            //
            InitializeComponent();
        }

        /// ============================  UI Test Members - <Connect> to all UI Test Members listed in designer. ===================


        public virtual NameUserControl NameUserControl
        {
            get { return m_nameUserControl; }
            
        }


        /// <summary>
        /// Reads and writes the text box directly, so the value is whatever was last typed or set;
        /// nothing is trimmed or checked.
        /// </summary>
        public virtual string Comments
        {
            get { return m_tbComments.Text; }
            set { m_tbComments.Text = value; }
        }


        /// <summary>
        /// Forwards to the child name control, which the designer setup starts as enabled.
        /// </summary>
        public virtual bool ItemNameTextBoxEnabled
        {
            get { return m_nameUserControl.ItemNameTextBoxEnabled; }
            set { m_nameUserControl.ItemNameTextBoxEnabled = value; }
        }


        //   =========================== End Region  ========================================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameAndCommentsUserControl));
            this.m_nameUserControl = new LibraryUI.NameUserControl();
            this.m_lblComments = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_tbComments = new XRite.UI.Scalable.Control.ScalableTextBox();
            this.SuspendLayout();
            // 
            // m_nameUserControl
            // 
            resources.ApplyResources(this.m_nameUserControl, "m_nameUserControl");
            this.m_nameUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_nameUserControl.BackGroundImageSelected = null;
            this.m_nameUserControl.BackGroundImageUnSelected = null;
            this.m_nameUserControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_nameUserControl.ItemName = "";
            this.m_nameUserControl.ItemNameTextBoxEnabled = true;
            this.m_nameUserControl.Name = "m_nameUserControl";
            this.m_nameUserControl.NameDescription = "Name";
            this.m_nameUserControl.Selected = false;
            // 
            // m_lblComments
            // 
            resources.ApplyResources(this.m_lblComments, "m_lblComments");
            this.m_lblComments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblComments.BorderColor = System.Drawing.Color.Red;
            this.m_lblComments.CausesValidation = false;
            this.m_lblComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblComments.Name = "m_lblComments";
            this.m_lblComments.PaintBorder = false;
            this.m_lblComments.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblComments.XRiteFontType = XRite.UI.EFontType.SansSerif;
            // 
            // m_tbComments
            // 
            resources.ApplyResources(this.m_tbComments, "m_tbComments");
            this.m_tbComments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_tbComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_tbComments.IgnoreClick = false;
            this.m_tbComments.Name = "m_tbComments";
            this.m_tbComments.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_tbComments.XRiteFontType = XRite.UI.EFontType.SansSerif;
            // 
            // NameAndCommentsUserControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.Controls.Add(this.m_tbComments);
            this.Controls.Add(this.m_lblComments);
            this.Controls.Add(this.m_nameUserControl);
            this.Name = "NameAndCommentsUserControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
