// Stand-in for the DevExpress type DevExpress.XtraScheduler.ResourceNavigatorVisibility (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum ResourceNavigatorVisibility
    {
        Auto,
        Always,
        Never
    }
}
