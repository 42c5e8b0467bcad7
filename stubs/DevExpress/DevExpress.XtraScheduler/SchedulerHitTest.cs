// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerHitTest (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum SchedulerHitTest
    {
        None,
        Cell,
        AppointmentContent,
        AppointmentMoveEdge,
        AppointmentResizingLeftEdge,
        AppointmentResizingRightEdge
    }
}
