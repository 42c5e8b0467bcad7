// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutView (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView
    {
    }
}
