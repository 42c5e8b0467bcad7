// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumnSortInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>How a view is sorted by one column.</summary>
    public class GridColumnSortInfo
    {
        public GridColumn Column { get; set; }

        public ColumnSortOrder SortOrder { get; set; }

        public bool IsGrouped { get; set; }

        public GridColumnSortInfo()
        {
        }

        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }
    }
}
