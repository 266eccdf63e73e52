// Working replacement for the maker's XRite UI framework (stubs/): ScalablePictureBox, a picture box with a transparent key colour.
namespace XRite.UI.Scalable.Control
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A picture box that draws its image with <see cref="TransparentColor"/> made transparent.
    /// Without an image it shows its BackColor.
    /// </summary>
    public class ScalablePictureBox : PictureBox
    {
        private Color m_transparentColor = Color.Empty;

        /// <summary>Pixels of this colour in the image are not drawn (Color.Empty: none).</summary>
        public Color TransparentColor
        {
            get { return m_transparentColor; }
            set
            {
                m_transparentColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Image image = Image;
            if (image == null || m_transparentColor.IsEmpty || m_transparentColor.A == 0)
            {
                base.OnPaint(pe);
                return;
            }

            // Background was painted by OnPaintBackground; draw the keyed image like PictureBox would place it.
            UiStyle.DrawImage(pe.Graphics, image, ImageBounds(image), m_transparentColor);
        }

        private Rectangle ImageBounds(Image image)
        {
            Rectangle client = ClientRectangle;
            switch (SizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    return client;
                case PictureBoxSizeMode.CenterImage:
                    return new Rectangle(client.Left + (client.Width - image.Width) / 2, client.Top + (client.Height - image.Height) / 2, image.Width, image.Height);
                case PictureBoxSizeMode.Zoom:
                    if (image.Width <= 0 || image.Height <= 0)
                    {
                        return client;
                    }

                    float scale = Math.Min((float)client.Width / image.Width, (float)client.Height / image.Height);
                    int w = (int)(image.Width * scale);
                    int h = (int)(image.Height * scale);
                    return new Rectangle(client.Left + (client.Width - w) / 2, client.Top + (client.Height - h) / 2, w, h);
                default:
                    return new Rectangle(client.Left, client.Top, image.Width, image.Height);
            }
        }
    }
}
