// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerViewRepository (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>The views of a scheduler.</summary>
    public class SchedulerViewRepository
    {
        public SchedulerViewRepository(SchedulerControl control)
        {
            AgendaView = new SchedulerViewBase(control);
            DayView = new SchedulerViewBase(control);
            GanttView = new SchedulerViewBase(control);
            MonthView = new SchedulerViewBase(control);
            WeekView = new SchedulerViewBase(control);
            WorkWeekView = new SchedulerViewBase(control);
            TimelineView = new TimelineView(control);
        }

        public SchedulerViewBase AgendaView { get; }

        public SchedulerViewBase DayView { get; }

        public SchedulerViewBase GanttView { get; }

        public SchedulerViewBase MonthView { get; }

        public SchedulerViewBase WeekView { get; }

        public SchedulerViewBase WorkWeekView { get; }

        public TimelineView TimelineView { get; }
    }
}
