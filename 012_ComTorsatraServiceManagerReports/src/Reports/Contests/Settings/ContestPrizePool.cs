/*
 * Holds what the prize pool cell shows for a contest setting: amount paid so far, payout limit,
 * and the setting's status; either amount may be null.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestPrizePool
    {
        public ContestPrizePool(Money? totalPaid, Money? limit, ContestSettingStatus contestSettingStatus)
        {
            ContestSettingStatus = contestSettingStatus;
            TotalPaid = totalPaid;
            Limit = limit;
        }

        public ContestSettingStatus ContestSettingStatus { get; }

        public Money? TotalPaid { get; }

        public Money? Limit { get; }
    }
}
