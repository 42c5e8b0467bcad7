// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListState (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public enum TreeListState
    {
        Regular,
        Editing,
        ColumnDragging,
        NodeDragging
    }
}
