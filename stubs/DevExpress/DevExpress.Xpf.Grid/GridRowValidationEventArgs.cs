// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridRowValidationEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A row to validate.</summary>
    public class GridRowValidationEventArgs : RoutedEventArgs
    {
        public object Row { get; set; }

        public bool IsValid { get; set; } = true;

        public object ErrorContent { get; set; }

        public int RowHandle { get; set; }
    }
}
