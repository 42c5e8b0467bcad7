namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    using System.IO;
    using System.Windows.Media.Imaging;

    public static class ByteArrayToBitmapImageUtils
    {
        /// <summary>
        /// Converts a byte array of image data to a BitmapImage object.
        /// </summary>
        /// <param name="imageData">The byte array containing the image data.</param>
        /// <returns>A BitmapImage object representing the image.</returns>
        public static BitmapImage ConvertToBitmapImage(byte[] imageData)
        {
            BitmapImage bitmapImage = new BitmapImage();

            // A null array throws here; bytes that are not a readable image throw at EndInit.
            using (MemoryStream stream = new MemoryStream(imageData))
            {
                stream.Position = 0;

                bitmapImage.BeginInit();
                bitmapImage.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // OnLoad decodes the whole image during EndInit, so the stream can be disposed as
                // soon as the using block ends.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.UriSource = null;
                bitmapImage.StreamSource = stream;
                bitmapImage.EndInit();
            }

            // Freezing makes the image read-only and usable on threads other than the one that
            // created it.
            bitmapImage.Freeze();
            return bitmapImage;
        }
    }
}
