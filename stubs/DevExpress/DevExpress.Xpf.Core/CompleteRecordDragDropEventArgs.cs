// Stand-in for the DevExpress type DevExpress.Xpf.Core.CompleteRecordDragDropEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>A drag of rows from a WPF grid ended.</summary>
    public class CompleteRecordDragDropEventArgs : RoutedEventArgs
    {
        public object[] Records { get; set; }

        public DragDropEffects Effects { get; set; }
    }
}
