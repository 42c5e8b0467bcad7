// Stand-in for the DevExpress type DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Work done on each node by <see cref="TreeListNodesIterator.DoOperation"/>.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);

        public virtual bool NeedsVisitChildren(TreeListNode node)
        {
            return true;
        }
    }
}
