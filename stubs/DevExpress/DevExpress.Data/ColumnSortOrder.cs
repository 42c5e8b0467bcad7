// Stand-in for the DevExpress type DevExpress.Data.ColumnSortOrder (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
