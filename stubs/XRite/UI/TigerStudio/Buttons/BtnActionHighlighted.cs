// Working replacement for the maker's XRite UI framework (stubs/): BtnActionHighlighted, the highlighted action button (Save, Next).
namespace XRite.UI.TigerStudio.Buttons
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using XRite.UI.Scalable.Control;

    /// <summary>The highlighted action button: a blue rounded face with white bold text.</summary>
    public class BtnActionHighlighted : ScalableButton
    {
        public BtnActionHighlighted()
        {
            XRiteFontSize = EFontSize.Large;
            XRiteFontStyle = EFontStyle.Bold;
            XRiteFontType = EFontType.SansSerif;
            Size = new Size(150, 44);
        }

        internal override void PaintFace(Graphics g)
        {
            // The corners outside the rounded face show the parent's background, whatever BackColor says.
            g.Clear(Parent != null ? Parent.BackColor : BackColor);

            Rectangle face = new Rectangle(1, 1, Width - 3, Height - 3);
            if (face.Width <= 0 || face.Height <= 0)
            {
                return;
            }

            Color fill;
            Color border;
            Color text;
            if (Greyed)
            {
                fill = Color.FromArgb(150, 162, 174);
                border = Color.FromArgb(130, 140, 150);
                text = Color.FromArgb(225, 228, 231);
            }
            else
            {
                fill = Pressed || Selected ? UiStyle.AccentDark : UiStyle.Accent;
                border = UiStyle.AccentDark;
                text = Color.White;
            }

            int radius = Math.Min(10, Math.Min(face.Width, face.Height) / 3);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = UiStyle.RoundedRectangle(face, radius))
            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(border, Selected ? 3f : 1f))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }

            if (Text.Length > 0)
            {
                DrawText(g, face, text);
            }
        }
    }
}
