// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    /// <summary>What lies under a point of a layout view.</summary>
    public class LayoutViewHitInfo
    {
        public LayoutViewHitTest HitTest { get; set; }

        public int RowHandle { get; set; } = -1;

        public GridColumn Column { get; set; }

        public bool InCard => HitTest != LayoutViewHitTest.None;

        public bool InField => HitTest == LayoutViewHitTest.FieldCaption || HitTest == LayoutViewHitTest.FieldValue;
    }
}
