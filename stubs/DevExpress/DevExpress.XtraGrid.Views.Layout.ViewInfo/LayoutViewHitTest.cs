// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitTest (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public enum LayoutViewHitTest
    {
        None,
        Card,
        CardCaption,
        FieldCaption,
        FieldValue
    }
}
