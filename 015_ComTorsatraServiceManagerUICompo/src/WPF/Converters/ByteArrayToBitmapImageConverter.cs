/*
 * Converts between raw image bytes and bindable WPF images. Forward conversion hands non-empty
 * byte arrays to ByteArrayToBitmapImageUtils, and backward conversion re-encodes a BitmapImage as
 * JPEG bytes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for image control.
    /// Converts byte arrays to <see cref="System.Windows.Media.Imaging.BitmapImage"/> (bindable WPF image).
    /// </summary>
    public class ByteArrayToBitmapImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast throws InvalidCastException when a bound value is neither a byte
            // array nor null.
            byte[] byteArray = (byte[])value;

            // Null and zero-length arrays both give null, so the image control shows nothing and
            // the helper is never called with empty data.
            if (byteArray == null || byteArray.Length == 0)
            {
                return null;
            }

            return ByteArrayToBitmapImageUtils.ConvertToBitmapImage(byteArray);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a BitmapImage, including null, converts back to null.
            if (!(value is System.Windows.Media.Imaging.BitmapImage bitmapImage))
            {
                return null;
            }

            // The bytes are always produced by a fresh JPEG encoding, so a round trip need not
            // return the bytes that came in.
            var encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapImage));

            // ToArray copies the stream's whole contents, so the returned array stays valid after
            // the using block disposes the stream.
            using (var stream = new System.IO.MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
