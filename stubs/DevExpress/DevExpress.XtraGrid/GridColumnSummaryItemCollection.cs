// Stand-in for the DevExpress type DevExpress.XtraGrid.GridColumnSummaryItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid
{
    /// <summary>The summaries of a column's footer.</summary>
    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }
}
