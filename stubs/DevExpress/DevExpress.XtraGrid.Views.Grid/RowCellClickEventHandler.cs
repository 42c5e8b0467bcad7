// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
}
