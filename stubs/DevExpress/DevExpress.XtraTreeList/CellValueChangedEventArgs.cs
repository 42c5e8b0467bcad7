// Stand-in for the DevExpress type DevExpress.XtraTreeList.CellValueChangedEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>A cell's value is changing or changed.</summary>
    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }

        public object Value { get; }
    }
}
