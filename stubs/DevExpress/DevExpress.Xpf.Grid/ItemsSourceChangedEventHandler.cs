// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ItemsSourceChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void ItemsSourceChangedEventHandler(object sender, ItemsSourceChangedEventArgs e);
}
