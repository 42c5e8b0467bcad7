// Stand-in for the DevExpress type DevExpress.XtraTreeList.BeforeDragNodeEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node is about to be dragged; a handler may forbid it.</summary>
    public class BeforeDragNodeEventArgs : NodeEventArgs
    {
        public BeforeDragNodeEventArgs(TreeListNode node)
            : base(node)
        {
        }

        public bool CanDrag { get; set; } = true;
    }
}
