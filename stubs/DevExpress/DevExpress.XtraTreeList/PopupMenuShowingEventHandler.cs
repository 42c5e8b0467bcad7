// Stand-in for the DevExpress type DevExpress.XtraTreeList.PopupMenuShowingEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
