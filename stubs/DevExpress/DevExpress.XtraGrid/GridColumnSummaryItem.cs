// Stand-in for the DevExpress type DevExpress.XtraGrid.GridColumnSummaryItem (not served here), written from the callers in this tree: called members only.
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    /// <summary>A summary in a column's footer.</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType)
        {
            SummaryType = summaryType;
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }
}
