// Stand-in for the DevExpress type DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}
