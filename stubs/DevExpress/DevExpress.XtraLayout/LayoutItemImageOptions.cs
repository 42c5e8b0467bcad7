// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutItemImageOptions (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>The image beside a layout item's text and where it stands.</summary>
    public class LayoutItemImageOptions : ImageOptions
    {
        public ContentAlignment Alignment { get; set; }
    }
}
