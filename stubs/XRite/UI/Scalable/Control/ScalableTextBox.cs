// Working replacement for the maker's XRite UI framework (stubs/): ScalableTextBox, a text box with XRite fonts.
namespace XRite.UI.Scalable.Control
{
    using System;
    using System.Windows.Forms;

    /// <summary>A text box whose font is chosen by XRite size and type; it can ignore mouse clicks.</summary>
    public class ScalableTextBox : TextBox
    {
        private EFontSize m_fontSize = EFontSize.Medium;
        private EFontType m_fontType = EFontType.Regular;

        public ScalableTextBox()
        {
            ApplyXRiteFont();
        }

        /// <summary>When true the box does not raise Click / MouseClick.</summary>
        public bool IgnoreClick { get; set; }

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

        protected override void OnClick(EventArgs e)
        {
            if (!IgnoreClick)
            {
                base.OnClick(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!IgnoreClick)
            {
                base.OnMouseClick(e);
            }
        }

        private void ApplyXRiteFont()
        {
            Font = UiStyle.CreateFont(m_fontSize, m_fontType, EFontStyle.Regular);
        }
    }
}
