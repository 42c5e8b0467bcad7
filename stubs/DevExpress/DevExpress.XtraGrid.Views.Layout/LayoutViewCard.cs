// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewCard (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewCard
    {
    }
}
