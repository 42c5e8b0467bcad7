// Stand-in for the DevExpress type DevExpress.Xpf.Core.StartRecordDragEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>A drag of rows from a WPF grid starts.</summary>
    public class StartRecordDragEventArgs : RoutedEventArgs
    {
        public object[] Records { get; set; }

        public IDataObject Data { get; set; }

        public DragDropEffects AllowedEffects { get; set; }
    }
}
