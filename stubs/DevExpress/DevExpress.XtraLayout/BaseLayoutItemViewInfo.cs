// Stand-in for the DevExpress type DevExpress.XtraLayout.BaseLayoutItemViewInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Where a layout item and its parts lie in the layout control.</summary>
    public class BaseLayoutItemViewInfo
    {
        public Rectangle BoundsRelativeToControl { get; internal set; }

        public LayoutLabelInfo LabelInfo { get; } = new LayoutLabelInfo();

        public LayoutBorderInfo BorderInfo { get; } = new LayoutBorderInfo();
    }
}
