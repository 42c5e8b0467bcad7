// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node's cell about to be drawn.</summary>
    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText)
            : base(cache, bounds, appearance)
        {
            Node = node;
            Column = column;
            CellText = cellText;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public string CellText { get; set; }

        public BaseEditViewInfo EditViewInfo { get; set; }
    }
}
