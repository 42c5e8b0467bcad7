// Stand-in for the DevExpress type DevExpress.XtraScheduler.ToolTipVisibility (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum ToolTipVisibility
    {
        Standard,
        Always,
        Never
    }
}
