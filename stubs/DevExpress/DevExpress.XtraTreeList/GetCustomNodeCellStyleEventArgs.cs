// Stand-in for the DevExpress type DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A node's cell is about to be drawn; its appearance may be changed.</summary>
    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance)
        {
            Column = column;
            Node = node;
            Appearance = appearance;
        }

        public TreeListColumn Column { get; }

        public TreeListNode Node { get; }

        public AppearanceObject Appearance { get; }
    }
}
