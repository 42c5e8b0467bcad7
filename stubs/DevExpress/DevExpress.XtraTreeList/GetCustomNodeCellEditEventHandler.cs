// Stand-in for the DevExpress type DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
}
