// Stand-in for the DevExpress type DevExpress.XtraTreeList.NodeChangedEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);
}
