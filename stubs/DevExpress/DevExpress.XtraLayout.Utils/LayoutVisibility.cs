// Stand-in for the DevExpress type DevExpress.XtraLayout.Utils.LayoutVisibility (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization,
        OnlyInRuntime
    }
}
