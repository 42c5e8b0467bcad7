/*
 * Unit for the inactive-contests period: Hours is 0, Days is 1.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal enum ShowInactiveContestsPeriodType
    {
        Hours = 0,
        Days = 1,
    }
}
