// Stand-in for the DevExpress type DevExpress.Xpf.Grid.SelectedItemChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
}
