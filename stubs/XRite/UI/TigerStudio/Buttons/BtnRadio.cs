// Working replacement for the maker's XRite UI framework (stubs/): BtnRadio, a radio-button look for ScalableButton.
namespace XRite.UI.TigerStudio.Buttons
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using XRite.UI.Scalable.Control;

    /// <summary>
    /// A radio button look: a circle, filled when Selected, followed by its Text if any.
    /// Clicking raises Click; the application sets Selected itself.
    /// </summary>
    public class BtnRadio : ScalableButton
    {
        public BtnRadio()
        {
            Size = new Size(32, 32);
        }

        internal override void PaintFace(Graphics g)
        {
            int diameter = Math.Max(10, Math.Min(Math.Min(Height, Width) - 6, 24));
            bool hasText = Text.Length > 0;
            int x = hasText ? 3 : (Width - diameter) / 2;
            int y = (Height - diameter) / 2;
            Rectangle circle = new Rectangle(x, y, diameter, diameter);

            Color ring = Greyed ? UiStyle.DisabledBorder : UiStyle.DarkText;
            Color dot = Greyed ? UiStyle.DisabledText : UiStyle.Accent;
            Color face = Greyed ? UiStyle.DisabledFace : (Pressed ? UiStyle.FacePressed : Color.White);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush fill = new SolidBrush(face))
            using (Pen pen = new Pen(ring, 2f))
            {
                g.FillEllipse(fill, circle);
                g.DrawEllipse(pen, circle);
            }

            if (Selected)
            {
                int inset = Math.Max(3, diameter / 4);
                Rectangle inner = Rectangle.Inflate(circle, -inset, -inset);
                using (SolidBrush brush = new SolidBrush(dot))
                {
                    g.FillEllipse(brush, inner);
                }
            }

            if (hasText)
            {
                Rectangle textBounds = new Rectangle(circle.Right + 4, 0, Math.Max(0, Width - circle.Right - 4), Height);
                using (StringFormat format = new StringFormat())
                using (SolidBrush brush = new SolidBrush(Greyed ? UiStyle.DisabledText : (UiStyle.IsLight(ForeColor) ? UiStyle.DarkText : ForeColor)))
                {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = TextVerticalCentered ? StringAlignment.Center : StringAlignment.Near;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    g.DrawString(Text, Font, brush, textBounds, format);
                }
            }
        }
    }
}
