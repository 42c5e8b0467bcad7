// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListCopyingToClipboardEventArgs (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Nodes are about to be copied; Handled stops it.</summary>
    public class TreeListCopyingToClipboardEventArgs : RoutedEventArgs
    {
        public IEnumerable<int> RowHandles { get; set; }
    }
}
