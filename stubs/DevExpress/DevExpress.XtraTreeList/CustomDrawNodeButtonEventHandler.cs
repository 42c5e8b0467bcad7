// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeButtonEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeButtonEventHandler(object sender, CustomDrawNodeButtonEventArgs e);
}
