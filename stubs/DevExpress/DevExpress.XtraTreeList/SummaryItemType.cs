// Stand-in for the DevExpress type DevExpress.XtraTreeList.SummaryItemType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    /// <summary>The footer summary a tree list column shows.</summary>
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
