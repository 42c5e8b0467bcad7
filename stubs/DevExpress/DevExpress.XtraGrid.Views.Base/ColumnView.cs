// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnView (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
    }
}
