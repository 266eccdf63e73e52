// Working replacement for the maker's XRite UI framework (stubs/): RoundedCornerGroupBox, a group box with a rounded border.
namespace XRite.UI.TigerStudio
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>A group box drawn with a rounded border and its Text as a caption on the border.</summary>
    public class RoundedCornerGroupBox : GroupBox
    {
        private int m_roundCorners = 10;

        public RoundedCornerGroupBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Font = UiStyle.CreateFont(EFontSize.Medium, EFontType.Regular, EFontStyle.Bold);
        }

        /// <summary>Corner radius of the border.</summary>
        public int RoundCorners
        {
            get { return m_roundCorners; }
            set
            {
                m_roundCorners = Math.Max(0, value);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, ClientRectangle);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            bool hasCaption = !string.IsNullOrEmpty(Text);
            int top = hasCaption ? Font.Height / 2 : 0;
            Rectangle border = new Rectangle(0, top, Width - 1, Height - 1 - top);
            if (border.Width > 0 && border.Height > 0)
            {
                using (GraphicsPath path = UiStyle.RoundedRectangle(border, m_roundCorners))
                using (Pen pen = new Pen(Enabled ? UiStyle.Border : UiStyle.DisabledBorder, 1f))
                {
                    g.DrawPath(pen, path);
                }
            }

            if (hasCaption)
            {
                Size textSize = Size.Ceiling(g.MeasureString(Text, Font));
                Rectangle caption = new Rectangle(m_roundCorners + 6, 0, Math.Min(textSize.Width, Math.Max(0, Width - 2 * (m_roundCorners + 6))), textSize.Height);
                using (SolidBrush back = new SolidBrush(BackColor))
                using (SolidBrush text = new SolidBrush(CaptionColor()))
                {
                    g.FillRectangle(back, caption);
                    g.DrawString(Text, Font, text, caption);
                }
            }
        }

        /// <summary>ForeColor, unless it is too light to read on the light grey background (e.g. an inherited white).</summary>
        private Color CaptionColor()
        {
            if (!Enabled)
            {
                return UiStyle.DisabledText;
            }

            return UiStyle.IsLight(ForeColor) ? UiStyle.DarkText : ForeColor;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
