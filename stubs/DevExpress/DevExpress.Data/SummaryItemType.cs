// Stand-in for the DevExpress type DevExpress.Data.SummaryItemType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }
}
