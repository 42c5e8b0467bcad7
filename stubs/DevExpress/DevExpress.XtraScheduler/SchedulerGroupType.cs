// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerGroupType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum SchedulerGroupType
    {
        None,
        Date,
        Resource
    }
}
