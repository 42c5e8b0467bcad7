// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}
