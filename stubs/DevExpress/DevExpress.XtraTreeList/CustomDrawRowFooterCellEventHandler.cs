// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawRowFooterCellEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawRowFooterCellEventHandler(object sender, CustomDrawRowFooterCellEventArgs e);
}
