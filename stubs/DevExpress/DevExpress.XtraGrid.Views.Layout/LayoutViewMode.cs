// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode
    {
        SingleRecord,
        Row,
        Column,
        MultiRow,
        MultiColumn,
        Carousel
    }
}
