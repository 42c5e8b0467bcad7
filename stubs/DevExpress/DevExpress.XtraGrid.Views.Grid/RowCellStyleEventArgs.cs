// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A cell is about to be drawn; its appearance may be changed.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object CellValue { get; }

        public AppearanceObject Appearance { get; }
    }
}
