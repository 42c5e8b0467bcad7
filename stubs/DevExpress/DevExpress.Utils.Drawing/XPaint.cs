// Stand-in for the DevExpress type DevExpress.Utils.Drawing.XPaint (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Draws images, greyed when not enabled.</summary>
    public class XPaint
    {
        public void DrawImage(Graphics g, Image image, Rectangle destination, Rectangle source, bool enabled)
        {
            if (image == null) return;
            if (enabled)
                g.DrawImage(image, destination, source, GraphicsUnit.Pixel);
            else
                ControlPaint.DrawImageDisabled(g, image, destination.X, destination.Y, Color.Transparent);
        }

        /// <summary>Draws image <paramref name="index"/> of an <see cref="ImageCollection"/> or image list.</summary>
        public void DrawImage(GraphicsCache cache, object images, int index, Rectangle destination, bool enabled)
        {
            Image image = null;
            if (images is ImageCollection collection && index >= 0 && index < collection.Images.Count) image = collection.Images[index];
            else if (images is ImageList list && index >= 0 && index < list.Images.Count) image = list.Images[index];
            if (image != null) DrawImage(cache.Graphics, image, destination, new Rectangle(Point.Empty, image.Size), enabled);
        }
    }
}
