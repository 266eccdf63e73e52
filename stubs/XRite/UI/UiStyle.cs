// Working replacement for the maker's XRite UI framework (stubs/): shared fonts, colours and drawing helpers of the XRite controls.
namespace XRite.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;

    /// <summary>Fonts, colours and drawing helpers shared by the XRite controls.</summary>
    internal static class UiStyle
    {
        /// <summary>The grey background of the application's forms.</summary>
        internal static readonly Color FormBack = Color.FromArgb(196, 204, 210);
        internal static readonly Color Border = Color.FromArgb(112, 122, 132);
        internal static readonly Color Face = Color.FromArgb(238, 241, 244);
        internal static readonly Color FacePressed = Color.FromArgb(214, 220, 226);
        internal static readonly Color Accent = Color.FromArgb(0, 84, 147);
        internal static readonly Color AccentDark = Color.FromArgb(0, 58, 104);
        internal static readonly Color DisabledFace = Color.FromArgb(222, 225, 228);
        internal static readonly Color DisabledBorder = Color.FromArgb(170, 176, 182);
        internal static readonly Color DisabledText = Color.FromArgb(145, 150, 155);
        internal static readonly Color DarkText = Color.FromArgb(40, 40, 40);

        /// <summary>Point size of each <see cref="EFontSize"/> step.</summary>
        internal static float PointSize(EFontSize size)
        {
            switch (size)
            {
                case EFontSize.Normal1x: return 9f;
                case EFontSize.Small: return 9f;
                case EFontSize.Medium: return 11f;
                case EFontSize.Large: return 13f;
                case EFontSize.XLarge: return 15f;
                case EFontSize.Banner: return 18f;
                default: return 11f;
            }
        }

        /// <summary>The real font for an XRite size, type and style.</summary>
        internal static Font CreateFont(EFontSize size, EFontType type, EFontStyle style)
        {
            // All three XRite font types are sans-serif faces; the generic sans-serif
            // family resolves to an installed face on both .NET and Mono.
            FontFamily family = FontFamily.GenericSansSerif;
            FontStyle fontStyle = style == EFontStyle.Bold ? FontStyle.Bold : FontStyle.Regular;
            return new Font(family, PointSize(size), fontStyle, GraphicsUnit.Point);
        }

        /// <summary>A rectangle with rounded corners; a radius of 0 gives a plain rectangle.</summary>
        internal static GraphicsPath RoundedRectangle(Rectangle bounds, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int r = Math.Max(0, Math.Min(radius, Math.Min(bounds.Width, bounds.Height) / 2));
            if (r <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            int d = 2 * r;
            path.AddArc(bounds.Left, bounds.Top, d, d, 180, 90);
            path.AddArc(bounds.Right - d, bounds.Top, d, d, 270, 90);
            path.AddArc(bounds.Right - d, bounds.Bottom - d, d, d, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>Draws an image into a rectangle, treating <paramref name="transparentColor"/> as transparent.</summary>
        internal static void DrawImage(Graphics g, Image image, Rectangle target, Color transparentColor)
        {
            if (image == null || target.Width <= 0 || target.Height <= 0)
            {
                return;
            }

            if (transparentColor.IsEmpty || transparentColor.A == 0)
            {
                g.DrawImage(image, target);
                return;
            }

            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorKey(transparentColor, transparentColor);
                g.DrawImage(image, target, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        /// <summary>True when a colour is too light to be read on a light face.</summary>
        internal static bool IsLight(Color color)
        {
            return color.GetBrightness() > 0.8f;
        }
    }
}
