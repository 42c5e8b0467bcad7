// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A footer cell is about to be drawn.</summary>
    public class FooterCellCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public FooterCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, ObjectPainter painter, ObjectInfoArgs info)
            : base(cache, painter, info)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        /// <summary>Draws the cell the usual way.</summary>
        public void DefaultDraw()
        {
            Painter?.DrawObject(Info);
            Handled = true;
        }
    }
}
