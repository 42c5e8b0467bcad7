// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerStorage (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraScheduler
{
    public class SchedulerStorage : Component
    {
    }
}
