// Stand-in for the DevExpress type DevExpress.XtraTreeList.NodeChangedEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node was added, removed or changed.</summary>
    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType)
            : base(node)
        {
            ChangeType = changeType;
        }

        public NodeChangeTypeEnum ChangeType { get; }
    }
}
