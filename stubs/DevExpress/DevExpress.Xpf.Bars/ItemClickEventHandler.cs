// Stand-in for the DevExpress type DevExpress.Xpf.Bars.ItemClickEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
