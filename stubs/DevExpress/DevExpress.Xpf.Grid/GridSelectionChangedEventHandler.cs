// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridSelectionChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);
}
