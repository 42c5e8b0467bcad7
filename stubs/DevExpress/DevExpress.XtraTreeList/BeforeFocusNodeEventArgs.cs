// Stand-in for the DevExpress type DevExpress.XtraTreeList.BeforeFocusNodeEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node is about to be focused; CanFocus decides.</summary>
    public class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; }

        public TreeListNode Node { get; }

        public bool CanFocus { get; set; } = true;
    }
}
