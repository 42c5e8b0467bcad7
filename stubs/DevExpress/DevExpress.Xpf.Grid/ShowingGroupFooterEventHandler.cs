// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ShowingGroupFooterEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void ShowingGroupFooterEventHandler(object sender, ShowingGroupFooterEventArgs e);
}
