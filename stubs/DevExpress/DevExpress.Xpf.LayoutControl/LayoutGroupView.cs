// Stand-in for the DevExpress type DevExpress.Xpf.LayoutControl.LayoutGroupView (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>How a layout group shows: a plain group, a box with its header, or tabs.</summary>
    public enum LayoutGroupView
    {
        Group,
        GroupBox,
        Tabs
    }
}
