// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutHitInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    /// <summary>What lies under a point of a layout control.</summary>
    public class LayoutHitInfo
    {
        public LayoutHitInfo(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; }
    }
}
