// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridSelectionChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The grid's selection changed.</summary>
    public class GridSelectionChangedEventArgs : RoutedEventArgs
    {
    }
}
