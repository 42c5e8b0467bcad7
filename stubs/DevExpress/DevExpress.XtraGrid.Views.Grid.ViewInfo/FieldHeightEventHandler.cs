// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.FieldHeightEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public delegate void FieldHeightEventHandler(object sender, FieldHeightEventArgs e);
}
