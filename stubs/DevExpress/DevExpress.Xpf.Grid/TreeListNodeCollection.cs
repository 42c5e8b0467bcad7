// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListNodeCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The child nodes of a node (or the roots); adding one sets its parent.</summary>
    public class TreeListNodeCollection : Collection<TreeListNode>
    {
        private readonly TreeListNode owner;

        public TreeListNodeCollection(TreeListNode owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TreeListNode item)
        {
            item.ParentNode = owner;
            base.InsertItem(index, item);
        }
    }
}
