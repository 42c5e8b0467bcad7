// Stand-in for the DevExpress type DevExpress.XtraTab.TabPageChangedEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
