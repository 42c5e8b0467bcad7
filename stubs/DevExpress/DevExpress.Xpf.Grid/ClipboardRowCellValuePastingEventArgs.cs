// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ClipboardRowCellValuePastingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A cell's value is about to be pasted; a handler may change or cancel it.</summary>
    public class ClipboardRowCellValuePastingEventArgs : CancelEventArgs
    {
        public ClipboardRowCellValuePastingEventArgs(int rowHandle, ColumnBase column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }

        public ColumnBase Column { get; }

        public object Value { get; set; }
    }
}
