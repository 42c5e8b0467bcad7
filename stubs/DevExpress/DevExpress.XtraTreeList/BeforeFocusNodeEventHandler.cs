// Stand-in for the DevExpress type DevExpress.XtraTreeList.BeforeFocusNodeEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
}
