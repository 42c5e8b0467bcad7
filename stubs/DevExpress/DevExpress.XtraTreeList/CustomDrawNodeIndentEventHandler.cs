// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeIndentEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeIndentEventHandler(object sender, CustomDrawNodeIndentEventArgs e);
}
