// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);
}
