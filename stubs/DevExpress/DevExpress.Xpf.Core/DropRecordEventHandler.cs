// Stand-in for the DevExpress type DevExpress.Xpf.Core.DropRecordEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Core
{
    public delegate void DropRecordEventHandler(object sender, DropRecordEventArgs e);
}
