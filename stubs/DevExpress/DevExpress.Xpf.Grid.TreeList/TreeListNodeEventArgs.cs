// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeList.TreeListNodeEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid.TreeList
{
    /// <summary>Something happened to a node of a WPF tree list.</summary>
    public class TreeListNodeEventArgs : RoutedEventArgs
    {
        public TreeListNodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }

        /// <summary>The data row of the node.</summary>
        public object Row => Node?.Content;
    }
}
