// Stand-in for the DevExpress type DevExpress.XtraTreeList.Columns.TreeListColumn (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
    }
}
