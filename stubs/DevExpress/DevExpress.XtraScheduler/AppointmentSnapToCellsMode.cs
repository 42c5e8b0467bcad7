// Stand-in for the DevExpress type DevExpress.XtraScheduler.AppointmentSnapToCellsMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum AppointmentSnapToCellsMode
    {
        Auto,
        Always,
        Never,
        Disabled
    }
}
