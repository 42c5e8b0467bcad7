// Stand-in for the DevExpress type DevExpress.XtraTreeList.BeforeCollapseEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
}
