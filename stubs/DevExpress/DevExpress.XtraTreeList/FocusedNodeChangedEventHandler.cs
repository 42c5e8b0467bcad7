// Stand-in for the DevExpress type DevExpress.XtraTreeList.FocusedNodeChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}
