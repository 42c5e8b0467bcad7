// Stand-in for the DevExpress type DevExpress.Xpf.Grid.RowDoubleClickEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A row was double-clicked.</summary>
    public class RowDoubleClickEventArgs : RoutedEventArgs
    {
        public TreeListViewHitInfo HitInfo { get; set; }
    }
}
