// Stand-in for the DevExpress type DevExpress.XtraTab.TabPageChangingEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
