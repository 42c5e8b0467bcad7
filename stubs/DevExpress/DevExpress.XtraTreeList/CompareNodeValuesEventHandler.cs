// Stand-in for the DevExpress type DevExpress.XtraTreeList.CompareNodeValuesEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
}
