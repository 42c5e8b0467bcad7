// Stand-in for the DevExpress type DevExpress.XtraTreeList.Columns.TreeListColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
    }
}
