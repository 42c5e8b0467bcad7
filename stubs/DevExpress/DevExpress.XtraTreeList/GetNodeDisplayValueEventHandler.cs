// Stand-in for the DevExpress type DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);
}
