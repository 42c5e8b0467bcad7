// Stand-in for the DevExpress type DevExpress.XtraTreeList.BeforeCheckNodeEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeCheckNodeEventHandler(object sender, CheckNodeEventArgs e);
}
