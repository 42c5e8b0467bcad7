// Stand-in for the DevExpress type DevExpress.Xpf.Core.StartRecordDragEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Core
{
    public delegate void StartRecordDragEventHandler(object sender, StartRecordDragEventArgs e);
}
