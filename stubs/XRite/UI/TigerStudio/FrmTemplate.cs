// Working replacement for the maker's XRite UI framework (stubs/): FrmTemplate, the template form of the application's dialogs.
namespace XRite.UI.TigerStudio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using XRite.UI.Scalable.Control;

    /// <summary>
    /// The template of the application's dialogs: a borderless grey form with a large bold title
    /// at the top left and Info / Help / Close buttons at the top right. Close (or Escape) sets
    /// DialogResult Cancel and closes; Help raises <see cref="HelpAction"/>. The form can be moved
    /// by dragging its title row.
    /// </summary>
    public class FrmTemplate : Form
    {
        private const int ButtonSize = 40;
        private const int ButtonMargin = 10;
        private const int ButtonGap = 6;
        private const int TitleRowHeight = 64;

        private readonly Label m_lblTitle;
        private readonly ScalableButton m_btnClose;
        private readonly ScalableButton m_btnHelp;
        private readonly ScalableButton m_btnInfo;
        private bool m_closeVisible = true;
        private bool m_helpVisible = true;
        private bool m_infoVisible;
        private bool m_centerPanelVisible = true;
        private Size m_titleMinimumSize;
        private bool m_dragging;
        private Point m_dragStart;

        public FrmTemplate()
        {
            SuspendLayout();

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = UiStyle.FormBack;
            ForeColor = Color.Black;
            Font = UiStyle.CreateFont(EFontSize.Medium, EFontType.Regular, EFontStyle.Regular);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ClientSize = new Size(800, 600);

            m_lblTitle = new Label();
            m_lblTitle.AutoSize = false;
            m_lblTitle.BackColor = Color.Transparent;
            m_lblTitle.ForeColor = UiStyle.DarkText;
            m_lblTitle.Font = UiStyle.CreateFont(EFontSize.Banner, EFontType.SansSerif, EFontStyle.Bold);
            m_lblTitle.Location = new Point(20, 18);
            m_lblTitle.Name = "m_lblTitle";
            m_lblTitle.MouseDown += OnTitleMouseDown;
            m_lblTitle.MouseMove += OnTitleMouseMove;
            m_lblTitle.MouseUp += OnTitleMouseUp;

            m_btnClose = CreateTemplateButton("m_btnClose", "X");
            m_btnClose.Click += OnCloseButtonClicked;
            m_btnHelp = CreateTemplateButton("m_btnHelp", "?");
            m_btnHelp.Click += OnHelpButtonClicked;
            m_btnInfo = CreateTemplateButton("m_btnInfo", "i");
            m_btnInfo.Visible = false;

            Controls.Add(m_lblTitle);
            Controls.Add(m_btnInfo);
            Controls.Add(m_btnHelp);
            Controls.Add(m_btnClose);

            UpdateTitleSize();
            LayoutTemplateButtons();
            ResumeLayout(false);
        }

        /// <summary>Raised when the Help button is clicked.</summary>
        public event Action HelpAction;

        /// <summary>The title shown at the top of the form.</summary>
        public string TitleText
        {
            get { return m_lblTitle.Text; }
            set
            {
                m_lblTitle.Text = value ?? string.Empty;
                Text = m_lblTitle.Text;
                UpdateTitleSize();
            }
        }

        public bool CloseVisible
        {
            get { return m_closeVisible; }
            set
            {
                m_closeVisible = value;
                m_btnClose.Visible = value;
                LayoutTemplateButtons();
            }
        }

        public bool HelpVisible
        {
            get { return m_helpVisible; }
            set
            {
                m_helpVisible = value;
                m_btnHelp.Visible = value;
                LayoutTemplateButtons();
            }
        }

        public bool InfoVisible
        {
            get { return m_infoVisible; }
            set
            {
                m_infoVisible = value;
                m_btnInfo.Visible = value;
                LayoutTemplateButtons();
            }
        }

        /// <summary>Kept for the application; the template has no separate centre panel.</summary>
        public bool CenterPanelVisible
        {
            get { return m_centerPanelVisible; }
            set { m_centerPanelVisible = value; }
        }

        /// <summary>Minimum size of the title (it grows to fit its text on one line).</summary>
        protected void SetTitleTextSize(Size size)
        {
            m_titleMinimumSize = size;
            UpdateTitleSize();
        }

        protected void SetTitleTextLocation(Point location)
        {
            m_lblTitle.Location = location;
        }

        /// <summary>Keeps the form inside the screen's working area (shrinking it and scrolling if needed) and centres it.</summary>
        protected void AdjustFormToUsersResolution()
        {
            Rectangle area = Screen.PrimaryScreen != null ? Screen.PrimaryScreen.WorkingArea : new Rectangle(0, 0, 1024, 768);
            if (Width > area.Width || Height > area.Height)
            {
                AutoScroll = true;
                Size = new Size(Math.Min(Width, area.Width), Math.Min(Height, area.Height));
            }

            StartPosition = FormStartPosition.Manual;
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Subclasses put their own controls at the front of the z-order; the template's stay on top.
            m_lblTitle.BringToFront();
            m_btnInfo.BringToFront();
            m_btnHelp.BringToFront();
            m_btnClose.BringToFront();
            LayoutTemplateButtons();
            base.OnLoad(e);
            KeepInsideScreen();
        }

        protected override void OnShown(EventArgs e)
        {
            KeepInsideScreen();
            base.OnShown(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutTemplateButtons();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(UiStyle.Border, 1f))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && m_closeVisible)
            {
                OnCloseButtonClicked(this, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleRowHeight)
            {
                m_dragging = true;
                m_dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_dragging)
            {
                Location = new Point(Location.X + e.X - m_dragStart.X, Location.Y + e.Y - m_dragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_dragging = false;
        }

        /// <summary>Sizes the title to its text on one line, at least the size set by SetTitleTextSize.</summary>
        private void UpdateTitleSize()
        {
            Size text = TextRenderer.MeasureText(m_lblTitle.Text.Length > 0 ? m_lblTitle.Text : " ", m_lblTitle.Font);
            m_lblTitle.Size = new Size(
                Math.Max(m_titleMinimumSize.Width, text.Width + 6),
                Math.Max(m_titleMinimumSize.Height, text.Height + 2));
        }

        /// <summary>Moves the form back into the working area when centring on its parent pushed it out.</summary>
        private void KeepInsideScreen()
        {
            Rectangle area = Screen.FromRectangle(Bounds).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(Left, area.Right - Width));
            int y = Math.Max(area.Top, Math.Min(Top, area.Bottom - Height));
            if (x != Left || y != Top)
            {
                Location = new Point(x, y);
            }
        }

        private ScalableButton CreateTemplateButton(string name, string text)
        {
            ScalableButton button = new ScalableButton();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(ButtonSize, ButtonSize);
            button.XRiteFontSize = EFontSize.Large;
            button.XRiteFontStyle = EFontStyle.Bold;
            button.XRiteFontType = EFontType.SansSerif;
            button.BackColor = UiStyle.FormBack;
            button.ForeColor = UiStyle.DarkText;
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.TabStop = false;
            return button;
        }

        /// <summary>Packs the visible template buttons against the top right corner: Info, Help, Close.</summary>
        private void LayoutTemplateButtons()
        {
            if (m_btnClose == null)
            {
                return;
            }

            int x = ClientSize.Width - ButtonMargin;
            if (m_closeVisible)
            {
                x -= ButtonSize;
                m_btnClose.Location = new Point(x, ButtonMargin);
                x -= ButtonGap;
            }

            if (m_helpVisible)
            {
                x -= ButtonSize;
                m_btnHelp.Location = new Point(x, ButtonMargin);
                x -= ButtonGap;
            }

            if (m_infoVisible)
            {
                x -= ButtonSize;
                m_btnInfo.Location = new Point(x, ButtonMargin);
            }
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnHelpButtonClicked(object sender, EventArgs e)
        {
            Action handler = HelpAction;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnTitleMouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + m_lblTitle.Left, e.Y + m_lblTitle.Top, e.Delta));
        }

        private void OnTitleMouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X + m_lblTitle.Left, e.Y + m_lblTitle.Top, e.Delta));
        }

        private void OnTitleMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X + m_lblTitle.Left, e.Y + m_lblTitle.Top, e.Delta));
        }
    }
}
