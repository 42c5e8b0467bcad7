// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerMenuItemId (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    public enum SchedulerMenuItemId
    {
        Custom,
        NewAppointment,
        NewAllDayEvent,
        NewRecurringAppointment,
        GotoToday,
        GotoDate,
        SwitchViewMenu,
        Floating
    }
}
