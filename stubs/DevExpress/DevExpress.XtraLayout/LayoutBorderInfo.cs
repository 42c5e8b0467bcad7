// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutBorderInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Where a group's caption and caption image lie.</summary>
    public class LayoutBorderInfo
    {
        public Rectangle CaptionBounds { get; internal set; }

        public Rectangle CaptionImageBounds { get; internal set; }
    }
}
