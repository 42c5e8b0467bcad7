// Stand-in for the DevExpress type DevExpress.XtraTreeList.FilterNodeEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
}
