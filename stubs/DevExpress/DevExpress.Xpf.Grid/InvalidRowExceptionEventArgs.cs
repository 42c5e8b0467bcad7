// Stand-in for the DevExpress type DevExpress.Xpf.Grid.InvalidRowExceptionEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A row failed validation; ExceptionMode says what follows.</summary>
    public class InvalidRowExceptionEventArgs : RoutedEventArgs
    {
        public ExceptionMode ExceptionMode { get; set; }
    }
}
