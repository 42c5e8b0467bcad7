// Stand-in for the DevExpress type DevExpress.XtraTreeList.NodeEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Something happened to a node.</summary>
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }
}
