// Stand-in for the DevExpress type DevExpress.XtraBars.ItemClickEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
