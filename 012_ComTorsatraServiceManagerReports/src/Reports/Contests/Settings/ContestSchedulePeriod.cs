/*
 * Contest schedule periods; the explicit values do not follow period length, e.g. Weekly is 2.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal enum ContestSchedulePeriod
    {
        Daily = 0,
        Monthly = 1,
        Weekly = 2,
        Yearly = 3,
        Hourly = 4,
        OnlyOnce = 5,
    }
}
