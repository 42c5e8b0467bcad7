// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerViewType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType
    {
        Day,
        Week,
        Month,
        Timeline,
        WorkWeek,
        Gantt,
        Agenda
    }
}
