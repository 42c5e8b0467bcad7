// Stand-in for the DevExpress type DevExpress.XtraTreeList.Nodes.TreeListNodes (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>The child nodes of a node, or the root nodes of a tree list.</summary>
    public class TreeListNodes : Collection<TreeListNode>
    {
        private readonly TreeList treeList;
        private readonly TreeListNode owner;

        public TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            this.treeList = treeList;
            this.owner = owner;
        }

        public TreeListNode ParentNode => owner;

        public TreeListNode FirstNode => Count > 0 ? this[0] : null;

        public TreeListNode LastNode => Count > 0 ? this[Count - 1] : null;

        protected override void InsertItem(int index, TreeListNode item)
        {
            item.ParentNode = owner;
            base.InsertItem(index, item);
            treeList?.RefreshNodes();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            treeList?.RefreshNodes();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            treeList?.RefreshNodes();
        }

        public TreeList TreeList => treeList;

        /// <summary>Adds an existing node; without it, Add(object) would take the node as its values.</summary>
        public new void Add(TreeListNode node)
        {
            base.Add(node);
        }

        /// <summary>Adds a node with the values (an array, one per column, or a single first-column value).</summary>
        public TreeListNode Add(object nodeData)
        {
            var node = treeList.AppendNode(nodeData is object[] ? nodeData : new[] { nodeData }, owner);
            if (!Contains(node)) Add(node);
            return node;
        }
    }
}
