// Working replacement for the maker's XRite UI framework (stubs/): BtnEditBox, a rounded text entry box.
namespace XRite.UI.TigerStudio.Buttons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A text entry box: a white rounded box with a border (BorderColor, e.g. red for a bad entry)
    /// around a borderless text box. Text is the entered text.
    /// </summary>
    public class BtnEditBox : UserControl, IEditBox
    {
        private readonly TextBox m_textBox;
        private Color m_borderColor = UiStyle.Border;
        private int m_roundCorners = 10;

        public BtnEditBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);

            m_textBox = new TextBox();
            m_textBox.BorderStyle = BorderStyle.None;
            m_textBox.BackColor = Color.White;
            m_textBox.TextChanged += OnInnerTextChanged;
            m_textBox.Enter += OnInnerFocusChanged;
            m_textBox.LostFocus += OnInnerFocusChanged;
            Controls.Add(m_textBox);

            Font = UiStyle.CreateFont(EFontSize.Medium, EFontType.Regular, EFontStyle.Regular);
            Size = new Size(300, 40);
        }

        /// <summary>The entered text.</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return m_textBox.Text; }
            set { m_textBox.Text = value ?? string.Empty; }
        }

        /// <summary>Colour of the box's border (red highlights a bad entry).</summary>
        public Color BorderColor
        {
            get { return m_borderColor; }
            set
            {
                m_borderColor = value;
                Invalidate();
            }
        }

        public char PasswordChar
        {
            get { return m_textBox.PasswordChar; }
            set { m_textBox.PasswordChar = value; }
        }

        /// <summary>Kept for the application: the maker's box could suppress its on-screen keyboard; there is none here.</summary>
        public bool PreventKeyboard { get; set; }

        /// <summary>Corner radius of the box.</summary>
        public int RoundCorners
        {
            get { return m_roundCorners; }
            set
            {
                m_roundCorners = Math.Max(0, value);
                LayoutTextBox();
                Invalidate();
            }
        }

        /// <summary>Focuses the box and selects all its text.</summary>
        public void FireEditBoxClick()
        {
            Form form = FindForm();
            if (form != null)
            {
                form.ActiveControl = m_textBox;
            }

            m_textBox.Focus();
            m_textBox.SelectAll();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutTextBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutTextBox();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_textBox.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            m_textBox.BackColor = Enabled ? Color.White : Color.FromArgb(232, 234, 236);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle box = new Rectangle(1, 1, Width - 3, Height - 3);
            if (box.Width <= 0 || box.Height <= 0)
            {
                return;
            }

            bool focused = m_textBox.Focused;
            using (GraphicsPath path = UiStyle.RoundedRectangle(box, m_roundCorners))
            using (SolidBrush fill = new SolidBrush(m_textBox.BackColor))
            using (Pen pen = new Pen(focused && m_borderColor == UiStyle.Border ? UiStyle.Accent : m_borderColor, 2f))
            {
                g.FillPath(fill, path);
                g.DrawPath(pen, path);
            }

            base.OnPaint(e);
        }

        private void LayoutTextBox()
        {
            if (m_textBox == null)
            {
                return;
            }

            int pad = 5 + m_roundCorners / 3;
            int height = m_textBox.PreferredHeight;
            m_textBox.Bounds = new Rectangle(pad, Math.Max(0, (ClientSize.Height - height) / 2), Math.Max(10, ClientSize.Width - 2 * pad), height);
        }

        private void OnInnerTextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        private void OnInnerFocusChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
