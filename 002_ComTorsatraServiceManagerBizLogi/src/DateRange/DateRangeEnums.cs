/*
 * Enumerations for choosing a date range: the kind of period, the named rolling periods and the
 * calendar unit. Values follow declaration order from 0, and Week is given ThisWeek's value, so
 * the two cannot be told apart at run time.
 */
namespace Com.Torsatra.ServiceManager.BizLogic.DateRange
{
    public enum PeriodType
    {
        Custom,
        Calendar,
        Rolling
    }

    public enum RollingPeriodType
    {
        Today,
        Yesterday,
        SinceYesterday,

        Last7Days,
        Last30Days,

        ThisWeek,
        PrevWeek,

        ThisMonth,
        PrevMonth,

        ThisYear,
        PrevYear,

        Last24Hours,

        None,
        Days,
        Weeks,
        Months,
        Quarters,
        Years,
        CurrentAndPreviousMonth,

        Week = ThisWeek
    }

    public enum CalendarPeriodType
    {
        Days,
        Weeks,
        Months,
        Years,
        ScheduledEvent,
        RollingPeriod
    }
}
