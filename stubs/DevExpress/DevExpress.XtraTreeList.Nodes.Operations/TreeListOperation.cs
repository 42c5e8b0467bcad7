// Stand-in for the DevExpress type DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
    }
}
