// Stand-in for the DevExpress type DevExpress.Xpf.Grid.CustomColumnSortEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}
