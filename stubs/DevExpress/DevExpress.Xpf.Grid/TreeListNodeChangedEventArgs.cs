// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListNodeChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.Data.TreeList;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A node was added, removed or changed.</summary>
    public class TreeListNodeChangedEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }

        public NodeChangeType ChangeType { get; set; }
    }
}
