// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListNodeIterator (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Walks nodes depth first; <see cref="Current"/> is the node reached.</summary>
    public class TreeListNodeIterator : IEnumerable<TreeListNode>, IEnumerator<TreeListNode>
    {
        private readonly TreeListNodeCollection nodes;
        private Stack<TreeListNode> pending;

        public TreeListNodeIterator(TreeListNodeCollection nodes)
        {
            this.nodes = nodes;
            Reset();
        }

        public TreeListNode Current { get; private set; }

        object IEnumerator.Current => Current;

        public bool MoveNext()
        {
            if (pending.Count == 0)
            {
                Current = null;
                return false;
            }
            Current = pending.Pop();
            for (var i = Current.Nodes.Count - 1; i >= 0; i--) pending.Push(Current.Nodes[i]);
            return true;
        }

        public void Reset()
        {
            pending = new Stack<TreeListNode>();
            for (var i = nodes.Count - 1; i >= 0; i--) pending.Push(nodes[i]);
            Current = null;
        }

        public void Dispose()
        {
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return this;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this;
        }
    }
}
