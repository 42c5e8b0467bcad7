// Stand-in for the DevExpress type DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Lets a node's cell get its own editor.</summary>
    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem repositoryItem)
        {
            Column = column;
            Node = node;
            RepositoryItem = repositoryItem;
        }

        public TreeListColumn Column { get; }

        public TreeListNode Node { get; }

        public RepositoryItem RepositoryItem { get; set; }
    }
}
