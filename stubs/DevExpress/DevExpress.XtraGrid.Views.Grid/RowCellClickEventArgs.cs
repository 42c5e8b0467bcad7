// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A cell was clicked.</summary>
    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs mouse, int rowHandle, GridColumn column, object cellValue)
            : base(mouse.Button, mouse.Clicks, mouse.X, mouse.Y, mouse.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object CellValue { get; }

        public bool Handled { get; set; }
    }
}
