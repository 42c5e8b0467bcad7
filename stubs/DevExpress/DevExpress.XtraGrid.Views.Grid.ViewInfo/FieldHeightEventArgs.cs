// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.FieldHeightEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Lets a field's height be set.</summary>
    public class FieldHeightEventArgs : EventArgs
    {
        public FieldHeightEventArgs(int rowHandle, GridColumn column, int fieldHeight)
        {
            RowHandle = rowHandle;
            Column = column;
            FieldHeight = fieldHeight;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public int FieldHeight { get; set; }
    }
}
