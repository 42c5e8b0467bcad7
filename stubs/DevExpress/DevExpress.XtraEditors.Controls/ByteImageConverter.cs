// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ByteImageConverter (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Drawing.Imaging;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Chooses the format an image is stored in from its pixel format: PNG keeps transparency, GIF an indexed
    /// palette, and JPEG serves the rest.</summary>
    public static class ByteImageConverter
    {
        public static ImageFormat GetImageFormatByPixelFormat(Image image)
        {
            var pixelFormat = image.PixelFormat;
            if (Image.IsAlphaPixelFormat(pixelFormat)) return ImageFormat.Png;
            if ((pixelFormat & PixelFormat.Indexed) != 0) return ImageFormat.Gif;
            return ImageFormat.Jpeg;
        }
    }
}
