// Stand-in for the DevExpress type DevExpress.XtraScheduler.AppointmentTimeVisibility (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum AppointmentTimeVisibility
    {
        Auto,
        Always,
        Never
    }
}
