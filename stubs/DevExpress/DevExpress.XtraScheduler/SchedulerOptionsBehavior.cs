// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerOptionsBehavior (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>How a scheduler behaves.</summary>
    public class SchedulerOptionsBehavior
    {
        public bool ShowRemindersForm { get; set; } = true;
    }
}
