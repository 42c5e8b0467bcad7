// Stand-in for the DevExpress type DevExpress.Xpf.Core.DragRecordOverEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Rows are dragged over a WPF grid: the handler sets the allowed effects.</summary>
    public class DragRecordOverEventArgs : RoutedEventArgs
    {
        public IDataObject Data { get; set; }

        public DragDropEffects Effects { get; set; }
    }
}
