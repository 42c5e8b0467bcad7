// Stand-in for the DevExpress type DevExpress.XtraScheduler.AllowDisplayAppointmentForm (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum AllowDisplayAppointmentForm
    {
        Auto,
        Always,
        Never
    }
}
