// Working replacement for the maker's XRite UI framework (stubs/): ScalableButton, a self-drawn clickable button.
namespace XRite.UI.Scalable.Control
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A button drawn by itself: a rounded face with its centred Text, an optional Icon, or one of the
    /// state images of <see cref="m_pictureboxActive"/> / <see cref="m_pictureboxInactive"/> /
    /// <see cref="m_pictureboxSelected"/> (set by derived designers before they call <see cref="Init"/>).
    /// Without text, icon or images it draws an up/down (turn) symbol. Clicking raises Click.
    /// </summary>
    public class ScalableButton : System.Windows.Forms.Control
    {
        /// <summary>Components owned by the button (its state picture boxes); derived designers dispose it.</summary>
        protected IContainer components;

        /// <summary>Image holder for the normal state.</summary>
        protected PictureBox m_pictureboxActive;

        /// <summary>Image holder for the inactive / disabled state.</summary>
        protected PictureBox m_pictureboxInactive;

        /// <summary>Image holder for the selected state.</summary>
        protected PictureBox m_pictureboxSelected;

        private Image m_icon;
        private Point m_iconLocation;
        private Size m_iconSize;
        private bool m_inActive;
        private bool m_selected;
        private bool m_textVerticalCentered = true;
        private Color m_transparentColor = Color.FromArgb(255, 0, 0);
        private EFontSize m_fontSize = EFontSize.Medium;
        private EFontStyle m_fontStyle = EFontStyle.Regular;
        private EFontType m_fontType = EFontType.Regular;
        private bool m_pressed;

        public ScalableButton()
        {
            SetStyle(
                ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.StandardClick |
                ControlStyles.SupportsTransparentBackColor,
                true);

            components = new Container();
            m_pictureboxActive = CreateStatePictureBox();
            m_pictureboxInactive = CreateStatePictureBox();
            m_pictureboxSelected = CreateStatePictureBox();

            Size = new Size(120, 40);
            Cursor = Cursors.Hand;
            ApplyXRiteFont();
        }

        public Image Icon
        {
            get { return m_icon; }
            set
            {
                m_icon = value;
                Invalidate();
            }
        }

        /// <summary>Top-left corner of the icon inside the button.</summary>
        public Point IconLocation
        {
            get { return m_iconLocation; }
            set
            {
                m_iconLocation = value;
                Invalidate();
            }
        }

        /// <summary>Size the icon is drawn at (empty: the icon's own size).</summary>
        public Size IconSize
        {
            get { return m_iconSize; }
            set
            {
                m_iconSize = value;
                Invalidate();
            }
        }

        /// <summary>Shows the button in its inactive (greyed) look.</summary>
        public bool InActive
        {
            get { return m_inActive; }
            set
            {
                m_inActive = value;
                Invalidate();
            }
        }

        /// <summary>Shows the button in its selected look.</summary>
        public bool Selected
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                Invalidate();
            }
        }

        /// <summary>Centres the text vertically (else it is drawn at the top).</summary>
        public bool TextVerticalCentered
        {
            get { return m_textVerticalCentered; }
            set
            {
                m_textVerticalCentered = value;
                Invalidate();
            }
        }

        /// <summary>Colour made transparent in the icon and state images.</summary>
        public Color TransparentColor
        {
            get { return m_transparentColor; }
            set
            {
                m_transparentColor = value;
                Invalidate();
            }
        }

        public EFontSize XRiteFontSize
        {
            get { return m_fontSize; }
            set
            {
                m_fontSize = value;
                ApplyXRiteFont();
            }
        }

        public EFontStyle XRiteFontStyle
        {
            get { return m_fontStyle; }
            set
            {
                m_fontStyle = value;
                ApplyXRiteFont();
            }
        }

        public EFontType XRiteFontType
        {
            get { return m_fontType; }
            set
            {
                m_fontType = value;
                ApplyXRiteFont();
            }
        }

        /// <summary>True while the left mouse button is held down on the button.</summary>
        internal bool Pressed
        {
            get { return m_pressed; }
        }

        /// <summary>Greyed look: disabled or inactive.</summary>
        internal bool Greyed
        {
            get { return !Enabled || m_inActive; }
        }

        /// <summary>
        /// Finishes the set-up after a derived designer filled the state picture boxes: they stay
        /// invisible holders (the button draws their images itself) and the button repaints.
        /// </summary>
        protected void Init()
        {
            foreach (PictureBox box in new[] { m_pictureboxActive, m_pictureboxInactive, m_pictureboxSelected })
            {
                if (box != null)
                {
                    box.Visible = false;
                }
            }

            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Image stateImage = StateImage();
            if (stateImage != null)
            {
                UiStyle.DrawImage(g, stateImage, ClientRectangle, m_transparentColor);
                if (Text.Length > 0)
                {
                    DrawText(g, ClientRectangle, Greyed ? UiStyle.DisabledText : ForeColor);
                }
            }
            else
            {
                PaintFace(g);
            }

            if (m_icon != null)
            {
                Size size = m_iconSize.IsEmpty ? m_icon.Size : m_iconSize;
                UiStyle.DrawImage(g, m_icon, new Rectangle(m_iconLocation, size), m_transparentColor);
            }

            if (Focused && ShowFocusCues && Width > 6 && Height > 6)
            {
                ControlPaint.DrawFocusRectangle(g, new Rectangle(3, 3, Width - 6, Height - 6));
            }

            base.OnPaint(e);
        }

        /// <summary>Draws the button face when no state image is set; derived looks override it.</summary>
        internal virtual void PaintFace(Graphics g)
        {
            Color fill;
            Color border;
            Color text;
            float borderWidth = 1f;

            if (Greyed)
            {
                fill = UiStyle.DisabledFace;
                border = UiStyle.DisabledBorder;
                text = UiStyle.DisabledText;
            }
            else if (m_selected)
            {
                fill = m_pressed ? UiStyle.AccentDark : UiStyle.Accent;
                border = UiStyle.AccentDark;
                text = Color.White;
                borderWidth = 2f;
            }
            else
            {
                fill = m_pressed ? UiStyle.FacePressed : UiStyle.Face;
                border = UiStyle.Border;
                text = UiStyle.IsLight(ForeColor) ? UiStyle.DarkText : ForeColor;
            }

            Rectangle face = new Rectangle(1, 1, Width - 3, Height - 3);
            if (face.Width <= 0 || face.Height <= 0)
            {
                return;
            }

            int radius = Math.Min(8, Math.Min(face.Width, face.Height) / 4);
            using (GraphicsPath path = UiStyle.RoundedRectangle(face, radius))
            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(border, borderWidth))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }

            if (Text.Length > 0)
            {
                DrawText(g, face, text);
            }
            else if (m_icon == null)
            {
                DrawTurnSymbol(g, face, text);
            }
        }

        /// <summary>Draws Text centred in a rectangle (vertically centred or at its top).</summary>
        internal void DrawText(Graphics g, Rectangle bounds, Color color)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(color))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = m_textVerticalCentered ? StringAlignment.Center : StringAlignment.Near;
                format.Trimming = StringTrimming.EllipsisCharacter;
                Rectangle inner = Rectangle.Inflate(bounds, -3, -2);
                g.DrawString(Text, Font, brush, inner, format);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CanFocus && !Focused)
                {
                    Focus();
                }

                m_pressed = true;
                Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_pressed)
            {
                m_pressed = false;
                Invalidate();
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (m_pressed)
            {
                m_pressed = false;
                Invalidate();
            }

            base.OnMouseLeave(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Enter || keyData == Keys.Space || base.IsInputKey(keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if ((e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) && Enabled)
            {
                e.Handled = true;
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            Invalidate();
            base.OnFontChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        private PictureBox CreateStatePictureBox()
        {
            PictureBox box = new PictureBox();
            box.Visible = false;
            box.SizeMode = PictureBoxSizeMode.StretchImage;
            components.Add(box);
            return box;
        }

        private Image StateImage()
        {
            Image active = m_pictureboxActive != null ? m_pictureboxActive.Image : null;
            Image inactive = m_pictureboxInactive != null ? m_pictureboxInactive.Image : null;
            Image selected = m_pictureboxSelected != null ? m_pictureboxSelected.Image : null;

            if (Greyed)
            {
                return inactive ?? active;
            }

            if (m_selected)
            {
                return selected ?? active;
            }

            return active;
        }

        /// <summary>An up arrow beside a down arrow (the ink-train turn symbol) in the given colour.</summary>
        private static void DrawTurnSymbol(Graphics g, Rectangle face, Color color)
        {
            int size = Math.Min(face.Width, face.Height);
            if (size < 8)
            {
                return;
            }

            float cx = face.Left + face.Width / 2f;
            float cy = face.Top + face.Height / 2f;
            float half = size * 0.3f;
            float gap = size * 0.14f;
            float head = size * 0.13f;

            using (Pen pen = new Pen(color, Math.Max(2f, size / 14f)))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;

                float xUp = cx - gap;
                g.DrawLine(pen, xUp, cy + half, xUp, cy - half);
                g.DrawLine(pen, xUp, cy - half, xUp - head, cy - half + head);
                g.DrawLine(pen, xUp, cy - half, xUp + head, cy - half + head);

                float xDown = cx + gap;
                g.DrawLine(pen, xDown, cy - half, xDown, cy + half);
                g.DrawLine(pen, xDown, cy + half, xDown - head, cy + half - head);
                g.DrawLine(pen, xDown, cy + half, xDown + head, cy + half - head);
            }
        }

        private void ApplyXRiteFont()
        {
            Font = UiStyle.CreateFont(m_fontSize, m_fontType, m_fontStyle);
        }
    }
}
