// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridView (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The table view of a grid.</summary>
    public class GridView : ColumnView
    {
    }
}
