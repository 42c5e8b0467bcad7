// Stand-in for the DevExpress type DevExpress.XtraTreeList.FocusedNodeChangedEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>The focused node changed.</summary>
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; }
    }
}
