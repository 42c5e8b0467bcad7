// Stand-in for the DevExpress type DevExpress.Xpf.Grid.CopyingToClipboardEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Rows are about to be copied; Handled stops it.</summary>
    public class CopyingToClipboardEventArgs : RoutedEventArgs
    {
    }
}
