// Working replacement for the maker's XRite UI framework (stubs/): ScalableLabel, a label with XRite fonts and an optional border.
namespace XRite.UI.Scalable.Control
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>A label whose font is chosen by XRite size, type and style, with an optional 1px border.</summary>
    public class ScalableLabel : Label
    {
        private Color m_borderColor = Color.Red;
        private bool m_paintBorder;
        private EFontSize m_fontSize = EFontSize.Medium;
        private EFontType m_fontType = EFontType.Regular;
        private EFontStyle m_fontStyle = EFontStyle.Regular;

        public ScalableLabel()
        {
            ApplyXRiteFont();
        }

        /// <summary>Colour of the border painted when <see cref="PaintBorder"/> is true.</summary>
        public Color BorderColor
        {
            get { return m_borderColor; }
            set
            {
                m_borderColor = value;
                Invalidate();
            }
        }

        /// <summary>Paints a 1px border in <see cref="BorderColor"/> when true.</summary>
        public bool PaintBorder
        {
            get { return m_paintBorder; }
            set
            {
                m_paintBorder = value;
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

        public EFontType XRiteFontType
        {
            get { return m_fontType; }
            set
            {
                m_fontType = value;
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_paintBorder && Width > 0 && Height > 0)
            {
                using (Pen pen = new Pen(m_borderColor, 1f))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        private void ApplyXRiteFont()
        {
            Font = UiStyle.CreateFont(m_fontSize, m_fontType, m_fontStyle);
        }
    }
}
