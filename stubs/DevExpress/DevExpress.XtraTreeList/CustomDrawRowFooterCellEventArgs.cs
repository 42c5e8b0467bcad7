// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawRowFooterCellEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A row footer cell (the summary under a node's children) is about to be drawn.</summary>
    public class CustomDrawRowFooterCellEventArgs : CustomDrawObjectEventArgs
    {
        public CustomDrawRowFooterCellEventArgs(GraphicsCache cache, TreeListNode node, TreeListColumn column, AppearanceObject appearance, ObjectPainter painter, ObjectInfoArgs info)
            : base(cache, painter, info)
        {
            Node = node;
            Column = column;
            Appearance = appearance;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public AppearanceObject Appearance { get; }
    }
}
