// Stand-in for the DevExpress type DevExpress.Xpf.Grid.CellValueChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A cell's value of a WPF grid view changed (or is changing).</summary>
    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public CellValueChangedEventArgs(GridViewBase source, int rowHandle, ColumnBase column, object value, object oldValue)
        {
            Source = source;
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            OldValue = oldValue;
        }

        public new GridViewBase Source { get; }

        public int RowHandle { get; }

        public ColumnBase Column { get; }

        public object Value { get; }

        public object OldValue { get; }
    }
}
