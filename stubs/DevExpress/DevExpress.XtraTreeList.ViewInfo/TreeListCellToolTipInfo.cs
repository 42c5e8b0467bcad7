// Stand-in for the DevExpress type DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>Identifies a tree list cell a tool tip is shown for.</summary>
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object data)
        {
            Node = node;
            Column = column;
            Data = data;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public object Data { get; }

        public override bool Equals(object obj)
        {
            return obj is TreeListCellToolTipInfo other && other.Node == Node && other.Column == Column;
        }

        public override int GetHashCode()
        {
            return (Node?.GetHashCode() ?? 0) ^ (Column?.GetHashCode() ?? 0);
        }
    }
}
