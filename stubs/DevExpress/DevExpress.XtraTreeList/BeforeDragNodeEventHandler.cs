// Stand-in for the DevExpress type DevExpress.XtraTreeList.BeforeDragNodeEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);
}
