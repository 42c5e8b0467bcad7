// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.PopupMenuShowingEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.RichEdit
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
