// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListHitInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>What lies under a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }

        public TreeListColumn Column { get; set; }

        public HitInfoType HitInfoType { get; set; }

        public bool InRowCell => HitInfoType == HitInfoType.Cell;

        public bool InRow => Node != null;

        /// <summary>Whether the point is on a row footer (a node's children summary).</summary>
        public bool InRowFooter => HitInfoType == HitInfoType.RowFooter;
    }
}
