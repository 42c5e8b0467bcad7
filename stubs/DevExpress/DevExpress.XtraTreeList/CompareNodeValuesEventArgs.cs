// Stand-in for the DevExpress type DevExpress.XtraTreeList.CompareNodeValuesEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Two nodes are compared by a column; a handler may set the result.</summary>
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object nodeValue1, object nodeValue2, TreeListColumn column)
        {
            Node1 = node1;
            Node2 = node2;
            NodeValue1 = nodeValue1;
            NodeValue2 = nodeValue2;
            Column = column;
            Result = Comparer.Default.Compare(nodeValue1, nodeValue2);
        }

        public TreeListNode Node1 { get; }

        public TreeListNode Node2 { get; }

        public object NodeValue1 { get; }

        public object NodeValue2 { get; }

        public TreeListColumn Column { get; }

        public int Result { get; set; }
    }
}
