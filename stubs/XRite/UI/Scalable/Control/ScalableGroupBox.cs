// Working replacement for the maker's XRite UI framework (stubs/): ScalableGroupBox, a group box with XRite fonts.
namespace XRite.UI.Scalable.Control
{
    using System.Windows.Forms;

    /// <summary>A group box whose font is chosen by XRite size and type.</summary>
    public class ScalableGroupBox : GroupBox
    {
        private EFontSize m_fontSize = EFontSize.Medium;
        private EFontType m_fontType = EFontType.Regular;

        public ScalableGroupBox()
        {
            ApplyXRiteFont();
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

        private void ApplyXRiteFont()
        {
            Font = UiStyle.CreateFont(m_fontSize, m_fontType, EFontStyle.Regular);
        }
    }
}
