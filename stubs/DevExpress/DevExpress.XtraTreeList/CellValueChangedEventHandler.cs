// Stand-in for the DevExpress type DevExpress.XtraTreeList.CellValueChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
