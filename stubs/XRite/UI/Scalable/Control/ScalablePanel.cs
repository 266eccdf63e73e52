// Working replacement for the maker's XRite UI framework (stubs/): ScalablePanel, the base of the application's user controls.
namespace XRite.UI.Scalable.Control
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A container (a UserControl, so that designer-derived user controls can set AutoScaleMode)
    /// that shows one of two background images depending on <see cref="Selected"/>.
    /// </summary>
    public class ScalablePanel : UserControl
    {
        private Image m_imageSelected;
        private Image m_imageUnSelected;
        private bool m_selected;

        public ScalablePanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>Background image shown while <see cref="Selected"/> is true.</summary>
        public Image BackGroundImageSelected
        {
            get { return m_imageSelected; }
            set
            {
                m_imageSelected = value;
                UpdateBackgroundImage();
            }
        }

        /// <summary>Background image shown while <see cref="Selected"/> is false.</summary>
        public Image BackGroundImageUnSelected
        {
            get { return m_imageUnSelected; }
            set
            {
                m_imageUnSelected = value;
                UpdateBackgroundImage();
            }
        }

        /// <summary>Selection state; switches the background image.</summary>
        public bool Selected
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                UpdateBackgroundImage();
            }
        }

        private void UpdateBackgroundImage()
        {
            Image image = m_selected ? m_imageSelected : m_imageUnSelected;
            if (image != null)
            {
                BackgroundImage = image;
            }

            Invalidate();
        }
    }
}
