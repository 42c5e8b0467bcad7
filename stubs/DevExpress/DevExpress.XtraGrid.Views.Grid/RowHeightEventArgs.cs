// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Lets a row's height be set.</summary>
    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight)
        {
            RowHandle = rowHandle;
            RowHeight = rowHeight;
        }

        public int RowHandle { get; }

        public int RowHeight { get; set; }
    }
}
