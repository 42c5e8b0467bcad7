// Stand-in for the DevExpress type DevExpress.XtraTreeList.Nodes.TreeListNode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
    }
}
