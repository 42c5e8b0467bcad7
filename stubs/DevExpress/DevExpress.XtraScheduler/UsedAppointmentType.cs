// Stand-in for the DevExpress type DevExpress.XtraScheduler.UsedAppointmentType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum UsedAppointmentType
    {
        None,
        Recurring,
        NonRecurring,
        All,
        Custom
    }
}
