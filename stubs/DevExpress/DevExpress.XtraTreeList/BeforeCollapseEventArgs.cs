// Stand-in for the DevExpress type DevExpress.XtraTreeList.BeforeCollapseEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node is about to collapse; CanCollapse decides.</summary>
    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node)
        {
        }

        public bool CanCollapse { get; set; } = true;
    }
}
