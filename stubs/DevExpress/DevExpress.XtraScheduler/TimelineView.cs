// Stand-in for the DevExpress type DevExpress.XtraScheduler.TimelineView (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    /// <summary>The timeline view's settings.</summary>
    public class TimelineView : SchedulerViewBase
    {
        public TimelineView(SchedulerControl control) : base(control)
        {
        }

        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();

        public CellsAutoHeightOptions CellsAutoHeightOptions { get; } = new CellsAutoHeightOptions();

        public int GroupSeparatorWidth { get; set; }

        public int ResourcesPerPage { get; set; }

        public List<TimeScale> Scales { get; } = new List<TimeScale>();

        public SelectionBarOptions SelectionBar { get; } = new SelectionBarOptions();

        public bool ShowMoreButtons { get; set; } = true;

        public bool ShowResourceHeaders { get; set; } = true;

        public WorkTimeInterval WorkTime { get; set; }
    }
}
