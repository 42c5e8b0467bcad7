// Stand-in for the DevExpress type DevExpress.XtraScheduler.AppointmentDisplayOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>How appointments are drawn.</summary>
    public class AppointmentDisplayOptions
    {
        public AppointmentTimeVisibility StartTimeVisibility { get; set; }

        public AppointmentTimeVisibility EndTimeVisibility { get; set; }

        public bool ShowRecurrence { get; set; } = true;

        public bool ShowReminder { get; set; } = true;

        public AppointmentSnapToCellsMode SnapToCellsMode { get; set; }
    }
}
