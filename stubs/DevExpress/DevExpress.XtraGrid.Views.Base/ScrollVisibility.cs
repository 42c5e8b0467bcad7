// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ScrollVisibility (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }
}
