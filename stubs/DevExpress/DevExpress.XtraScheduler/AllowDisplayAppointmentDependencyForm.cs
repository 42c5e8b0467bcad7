// Stand-in for the DevExpress type DevExpress.XtraScheduler.AllowDisplayAppointmentDependencyForm (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum AllowDisplayAppointmentDependencyForm
    {
        Auto,
        Always,
        Never
    }
}
