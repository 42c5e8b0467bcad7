// Stand-in for the DevExpress type DevExpress.Skins.SkinImage (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Skins
{
    /// <summary>An image of a skin element, split into equal frames.</summary>
    public class SkinImage
    {
        public SkinImage(Image image, int frameCount = 1)
        {
            Image = image;
            FrameCount = frameCount;
        }

        public Image Image { get; }

        public int FrameCount { get; }

        /// <summary>The image's frames, side by side from the left.</summary>
        public DevExpress.Utils.ImageCollection GetImages()
        {
            var images = new DevExpress.Utils.ImageCollection();
            if (Image == null) return images;
            var width = Image.Width / System.Math.Max(1, FrameCount);
            images.ImageSize = new Size(width, Image.Height);
            for (var i = 0; i < FrameCount; i++)
            {
                var frame = new Bitmap(width, Image.Height);
                using (var g = Graphics.FromImage(frame))
                    g.DrawImage(Image, new Rectangle(0, 0, width, Image.Height), new Rectangle(i * width, 0, width, Image.Height), GraphicsUnit.Pixel);
                images.Images.Add(frame);
            }
            return images;
        }
    }
}
