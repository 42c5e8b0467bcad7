// Stand-in for the DevExpress type DevExpress.Office.Utils.Units (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;

namespace DevExpress.Office.Utils
{
    /// <summary>Converts pixels to document units (1/300 inch) and back.</summary>
    public static class Units
    {
        private const float DocumentsPerInch = 300f;

        public static Size PixelsToDocuments(Size size, float dpiX, float dpiY)
        {
            return new Size((int)Math.Round(size.Width * DocumentsPerInch / dpiX), (int)Math.Round(size.Height * DocumentsPerInch / dpiY));
        }

        public static int DocumentsToPixels(int value, float dpi)
        {
            return (int)Math.Round(value * dpi / DocumentsPerInch);
        }
    }
}
