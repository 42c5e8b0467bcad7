// Stand-in for the DevExpress type DevExpress.XtraScheduler.Appointment (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public class Appointment
    {
    }
}
