// Stand-in for the DevExpress type DevExpress.XtraScheduler.Native.ResourceTreeColumn (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler.Native
{
    public class ResourceTreeColumn
    {
    }
}
