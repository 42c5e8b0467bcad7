// Stand-in for the DevExpress type DevExpress.Xpf.Core.DropRecordEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Rows are dropped on a WPF grid.</summary>
    public class DropRecordEventArgs : RoutedEventArgs
    {
        public IDataObject Data { get; set; }

        public DragDropEffects Effects { get; set; }
    }
}
