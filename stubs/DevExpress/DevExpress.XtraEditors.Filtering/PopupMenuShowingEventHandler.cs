// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.PopupMenuShowingEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Filtering
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
