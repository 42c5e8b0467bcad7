// Stand-in for the DevExpress type DevExpress.Data.TreeList.NodeChangeType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.TreeList
{
    public enum NodeChangeType
    {
        Add,
        Remove,
        Content,
        Expand,
        Collapse
    }
}
