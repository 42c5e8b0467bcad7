// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerHitInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>What lies under a point of a scheduler view.</summary>
    public class SchedulerHitInfo
    {
        public SchedulerHitInfo(SchedulerHitTest hitTest, object viewInfo)
        {
            HitTest = hitTest;
            ViewInfo = viewInfo;
        }

        public SchedulerHitTest HitTest { get; }

        public object ViewInfo { get; }
    }
}
