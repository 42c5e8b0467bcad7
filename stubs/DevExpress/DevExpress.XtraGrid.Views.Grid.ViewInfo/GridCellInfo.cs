// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>A drawn cell of a grid view: its row, column, bounds and editor view info.</summary>
    public class GridCellInfo
    {
        public GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds, BaseEditViewInfo viewInfo)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            ViewInfo = viewInfo;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public Rectangle Bounds { get; }

        public BaseEditViewInfo ViewInfo { get; }

        public object CellValue { get; set; }
    }
}
