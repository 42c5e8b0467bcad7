// Stand-in for the DevExpress type DevExpress.XtraTreeList.AfterDragNodeEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void AfterDragNodeEventHandler(object sender, NodeEventArgs e);
}
