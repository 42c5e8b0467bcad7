// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
}
