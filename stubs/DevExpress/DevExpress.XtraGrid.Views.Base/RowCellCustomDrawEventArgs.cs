// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A cell about to be drawn; its appearance and text may be changed.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cell, Graphics graphics, AppearanceObject appearance, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Cell = cell;
            Graphics = graphics;
            Appearance = appearance;
            DisplayText = displayText;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Cell { get; }

        public Graphics Graphics { get; }

        public AppearanceObject Appearance { get; }

        public string DisplayText { get; set; }

        public bool Handled { get; set; }
    }
}
