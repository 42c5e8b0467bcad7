// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies at a point of a grid view.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; set; }

        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;

        public GridColumn Column { get; set; }

        public GridHitTest HitTest { get; set; }

        public bool InRowCell => HitTest == GridHitTest.RowCell;

        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator;

        public bool InDataRow => InRow && RowHandle >= 0;

    }
}
