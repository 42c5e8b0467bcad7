// Stand-in for the DevExpress type DevExpress.XtraTreeList.Nodes.Operations.TreeListNodesIterator (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Visits every node of a tree list, parents before their children.</summary>
    public class TreeListNodesIterator
    {
        private readonly IReadOnlyList<TreeListNode> nodes;

        public TreeListNodesIterator(IReadOnlyList<TreeListNode> nodes)
        {
            this.nodes = nodes;
        }

        public IEnumerable<TreeListNode> All => nodes;

        public void Do(Action<TreeListNode> action)
        {
            foreach (var node in nodes)
                action(node);
        }

        public void DoOperation(TreeListOperation operation)
        {
            foreach (var node in nodes)
                if (operation.NeedsVisitChildren(node) || node.ParentNode == null) operation.Execute(node);
        }
    }
}
