// Stand-in for the DevExpress type DevExpress.XtraGrid.ColumnSortMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }
}
