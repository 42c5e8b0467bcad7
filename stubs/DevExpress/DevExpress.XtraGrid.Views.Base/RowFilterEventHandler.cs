// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowFilterEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
}
