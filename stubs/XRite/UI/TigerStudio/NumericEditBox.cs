// Working replacement for the maker's XRite UI framework (stubs/): NumericEditBox, a rounded number entry box with a unit suffix.
namespace XRite.UI.TigerStudio
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// A white rounded box holding a number and an optional unit suffix.
    /// When the user commits a changed value (Enter, or the box loses focus) the text is parsed,
    /// clamped to [MinValue, MaxValue] and shown, then NumericValueChanged and then Click are raised.
    /// Unparsable text reverts to the previous value. Values set from code raise nothing and are not clamped.
    /// Numbers are shown and parsed in the current culture (the invariant culture is also accepted).
    /// </summary>
    public class NumericEditBox : UserControl
    {
        private readonly TextBox m_textBox;
        private readonly Label m_lblSuffix;
        private double m_value;
        private double m_minValue;
        private double m_maxValue = 999999999d;
        private string m_suffix;
        private bool m_displayValueAsInteger;
        private int m_roundCorners = 10;
        private bool m_raisingCommitClick;

        public NumericEditBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);

            m_textBox = new TextBox();
            m_textBox.BorderStyle = BorderStyle.None;
            m_textBox.BackColor = Color.White;
            m_textBox.ForeColor = Color.Black;
            m_textBox.TextAlign = HorizontalAlignment.Left;
            m_textBox.Leave += OnTextBoxLeave;
            m_textBox.Enter += OnTextBoxFocusChanged;
            m_textBox.LostFocus += OnTextBoxFocusChanged;

            m_lblSuffix = new Label();
            m_lblSuffix.AutoSize = true;
            m_lblSuffix.BackColor = Color.White;
            m_lblSuffix.ForeColor = Color.FromArgb(60, 60, 60);
            m_lblSuffix.Visible = false;
            m_lblSuffix.Click += OnSuffixClicked;

            Controls.Add(m_textBox);
            Controls.Add(m_lblSuffix);

            Font = UiStyle.CreateFont(EFontSize.Medium, EFontType.Regular, EFontStyle.Regular);
            Size = new Size(122, 36);
            ShowValue();
        }

        /// <summary>Raised with the new value after the user committed it.</summary>
        public event Action<double> NumericValueChanged;

        /// <summary>Lowest value a user entry is clamped to.</summary>
        public double MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        /// <summary>Highest value a user entry is clamped to.</summary>
        public double MaxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; }
        }

        /// <summary>The shown number as text, without the suffix; setting parses and shows it.</summary>
        public string NumericTextValue
        {
            get { return FormatValue(m_value); }
            set
            {
                double parsed;
                if (TryParse(value, out parsed))
                {
                    m_value = parsed;
                }

                ShowValue();
            }
        }

        /// <summary>Unit label shown after the number (null or empty: none).</summary>
        public string Suffix
        {
            get { return m_suffix; }
            set
            {
                m_suffix = value;
                m_lblSuffix.Text = value ?? string.Empty;
                m_lblSuffix.Visible = !string.IsNullOrEmpty(value);
                LayoutParts();
            }
        }

        /// <summary>Shows the value as an integer (else with up to two decimals).</summary>
        public bool DisplayValueAsInteger
        {
            get { return m_displayValueAsInteger; }
            set
            {
                m_displayValueAsInteger = value;
                ShowValue();
            }
        }

        /// <summary>Corner radius of the white box.</summary>
        public int RoundCorners
        {
            get { return m_roundCorners; }
            set
            {
                m_roundCorners = Math.Max(0, value);
                LayoutParts();
                Invalidate();
            }
        }

        public double GetValue()
        {
            return m_value;
        }

        public void SetValue(double value)
        {
            m_value = value;
            ShowValue();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && m_textBox.Focused)
            {
                CommitUserInput();
                m_textBox.SelectAll();
                return true;
            }

            if (keyData == Keys.Escape && m_textBox.Focused && m_textBox.Text != FormatValue(m_value))
            {
                ShowValue();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnClick(EventArgs e)
        {
            if (m_raisingCommitClick)
            {
                base.OnClick(e);
                return;
            }

            // A click on the box's margin only puts the caret into the number.
            m_textBox.Focus();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutParts();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutParts();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Color back = Enabled ? Color.White : Color.FromArgb(232, 234, 236);
            m_textBox.BackColor = back;
            m_lblSuffix.BackColor = back;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle box = new Rectangle(0, 0, Width - 1, Height - 1);
            if (box.Width <= 0 || box.Height <= 0)
            {
                return;
            }

            bool focused = m_textBox.Focused;
            using (GraphicsPath path = UiStyle.RoundedRectangle(box, m_roundCorners))
            using (SolidBrush fill = new SolidBrush(m_textBox.BackColor))
            using (Pen pen = new Pen(focused ? UiStyle.Accent : UiStyle.Border, focused ? 2f : 1f))
            {
                g.FillPath(fill, path);
                g.DrawPath(pen, path);
            }

            base.OnPaint(e);
        }

        private void LayoutParts()
        {
            if (m_textBox == null || m_lblSuffix == null)
            {
                return;
            }

            int pad = 4 + m_roundCorners / 3;
            Size client = ClientSize;
            int right = client.Width - pad;
            if (m_lblSuffix.Visible)
            {
                Size suffix = m_lblSuffix.PreferredSize;
                m_lblSuffix.Location = new Point(Math.Max(pad, right - suffix.Width), Math.Max(0, (client.Height - suffix.Height) / 2));
                right = m_lblSuffix.Left - 3;
            }

            int textHeight = m_textBox.PreferredHeight;
            m_textBox.Bounds = new Rectangle(pad, Math.Max(0, (client.Height - textHeight) / 2), Math.Max(10, right - pad), textHeight);
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            CommitUserInput();
        }

        private void OnTextBoxFocusChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void OnSuffixClicked(object sender, EventArgs e)
        {
            m_textBox.Focus();
        }

        /// <summary>Takes the typed text as the user's new value.</summary>
        private void CommitUserInput()
        {
            double parsed;
            if (!TryParse(m_textBox.Text, out parsed))
            {
                ShowValue();
                return;
            }

            double value = m_displayValueAsInteger
                ? Math.Round(parsed, MidpointRounding.AwayFromZero)
                : Math.Round(parsed, 2, MidpointRounding.AwayFromZero);
            value = Math.Max(m_minValue, Math.Min(m_maxValue, value));

            bool changed = value != m_value;
            m_value = value;
            ShowValue();
            if (!changed)
            {
                return;
            }

            Action<double> handler = NumericValueChanged;
            if (handler != null)
            {
                handler(value);
            }

            m_raisingCommitClick = true;
            try
            {
                OnClick(EventArgs.Empty);
            }
            finally
            {
                m_raisingCommitClick = false;
            }
        }

        private void ShowValue()
        {
            m_textBox.Text = FormatValue(m_value);
        }

        private string FormatValue(double value)
        {
            if (m_displayValueAsInteger)
            {
                return Math.Round(value, MidpointRounding.AwayFromZero).ToString("0", CultureInfo.CurrentCulture);
            }

            return value.ToString("0.##", CultureInfo.CurrentCulture);
        }

        private static bool TryParse(string text, out double value)
        {
            value = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            string trimmed = text.Trim();
            return (double.TryParse(trimmed, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                    || double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                   && !double.IsNaN(value) && !double.IsInfinity(value);
        }
    }
}
