// Stand-in for the DevExpress type DevExpress.Utils.ImageOptions (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>The image a control or item shows.</summary>
    public class ImageOptions
    {
        public Image Image { get; set; }

        public int ImageIndex { get; set; } = -1;

        public object Images { get; set; }
    }
}
