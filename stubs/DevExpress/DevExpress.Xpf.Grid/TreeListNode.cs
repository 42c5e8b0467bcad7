// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListNode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>A node of a tree list: its row, row handle, parent and child nodes.</summary>
    public class TreeListNode
    {
        public TreeListNode()
        {
            Nodes = new TreeListNodeCollection(this);
        }

        public TreeListNode(object content) : this()
        {
            Content = content;
        }

        public object Content { get; set; }

        public int RowHandle { get; set; }

        public bool IsExpanded { get; set; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodeCollection Nodes { get; }

        /// <summary>The node's check box state (null for the third state).</summary>
        public bool? IsChecked { get; set; }

        public object Tag { get; set; }
    }
}
