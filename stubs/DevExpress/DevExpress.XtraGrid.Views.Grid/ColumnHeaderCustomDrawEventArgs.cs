// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A column header is about to be drawn.</summary>
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, ObjectPainter painter, ObjectInfoArgs info)
            : base(cache, painter, info)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }
}
