// Stand-in for the DevExpress type DevExpress.XtraTreeList.FilterNodeEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Asks whether to show a node: set NodeVisible and Handled.</summary>
    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node)
        {
            NodeVisible = node.Visible;
        }

        public bool NodeVisible { get; set; }

        public bool Handled { get; set; }
    }
}
