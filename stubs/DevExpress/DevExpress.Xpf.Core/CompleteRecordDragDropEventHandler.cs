// Stand-in for the DevExpress type DevExpress.Xpf.Core.CompleteRecordDragDropEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Core
{
    public delegate void CompleteRecordDragDropEventHandler(object sender, CompleteRecordDragDropEventArgs e);
}
