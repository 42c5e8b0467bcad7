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
        PrevYear
    }

    public enum CalendarPeriodType
    {
        Days,
        Weeks,
        Months,
        Years
    }
}
