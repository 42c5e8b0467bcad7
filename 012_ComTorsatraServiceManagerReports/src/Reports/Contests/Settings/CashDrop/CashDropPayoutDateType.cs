/*
 * Payout date choices for cash drops, with explicit values 0 through 3.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop
{
    internal enum CashDropPayoutDateType
    {
        Immediate = 0,
        Manual = 1,
        NearestWeekday = 2,
        NextDay = 3,
    }
}
