// Stand-in for the DevExpress type DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Lets the value a node's cell shows be set.</summary>
    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListColumn column, TreeListNode node)
            : base(node)
        {
            Column = column;
        }

        public TreeListColumn Column { get; }

        public object Value { get; set; }
    }
}
