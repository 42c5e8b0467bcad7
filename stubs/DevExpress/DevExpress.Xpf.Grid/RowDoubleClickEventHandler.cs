// Stand-in for the DevExpress type DevExpress.Xpf.Grid.RowDoubleClickEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);
}
