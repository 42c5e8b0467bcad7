// Stand-in for the DevExpress type DevExpress.Xpf.Core.DragRecordOverEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Core
{
    public delegate void DragRecordOverEventHandler(object sender, DragRecordOverEventArgs e);
}
