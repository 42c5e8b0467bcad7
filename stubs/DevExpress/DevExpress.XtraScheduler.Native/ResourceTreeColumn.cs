// Stand-in for the DevExpress type DevExpress.XtraScheduler.Native.ResourceTreeColumn (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraScheduler.Native
{
    /// <summary>A column of a resources tree.</summary>
    public class ResourceTreeColumn : TreeListColumn
    {
    }
}
