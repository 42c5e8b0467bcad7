// Stand-in for the DevExpress type DevExpress.XtraBars.BarItemVisibility (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }
}
