// Stand-in for the DevExpress type DevExpress.Utils.ContextItemClickEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils
{
    public delegate void ContextItemClickEventHandler(object sender, ContextItemClickEventArgs e);
}
