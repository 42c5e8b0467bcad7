namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Turns the WinForms colours, font styles and images of the formatters into their WPF forms.
    /// </summary>
    public static class WinFormsToWpfUtils
    {
        public static Color ConvertColor(System.Drawing.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static SolidColorBrush ConvertColorToBrush(System.Drawing.Color color)
        {
            var brush = new SolidColorBrush(ConvertColor(color));
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// Bold gives Bold; any other style gives Normal.
        /// </summary>
        public static FontWeight ConvertFontStyleToFontWeight(System.Drawing.FontStyle fontStyle)
        {
            return (fontStyle & System.Drawing.FontStyle.Bold) != 0 ? FontWeights.Bold : FontWeights.Normal;
        }

        /// <summary>
        /// The image is copied as PNG, so transparency is kept. A null image gives null.
        /// </summary>
        public static BitmapImage ConvertImage(System.Drawing.Image image)
        {
            if (image == null)
                return null;

            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return ByteArrayToBitmapImageUtils.ConvertToBitmapImage(stream.ToArray());
            }
        }
    }
}
