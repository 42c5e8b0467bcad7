// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfoCollection
    {
    }
}
