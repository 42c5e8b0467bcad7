// Stand-in for the DevExpress type DevExpress.XtraScheduler.PopupMenuShowingEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
