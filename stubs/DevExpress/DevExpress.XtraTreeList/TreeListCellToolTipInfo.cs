// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListCellToolTipInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>The tree list cell a tooltip belongs to.</summary>
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object obj)
        {
            Node = node;
            Column = column;
            Object = obj;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public object Object { get; }
    }
}
