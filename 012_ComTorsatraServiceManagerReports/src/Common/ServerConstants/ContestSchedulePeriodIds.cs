/*
 * Turns the six contest schedule period ids of a TContestSchedulePeriods transport object, passed
 * in as leaderboardSchedulePeriods, into BLBaseGUID properties fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ContestSchedulePeriodIds
    {
        public ContestSchedulePeriodIds(TContestSchedulePeriods leaderboardSchedulePeriods)
        {
            Daily = new BLBaseGUID(0, leaderboardSchedulePeriods.DAILY);
            Monthly = new BLBaseGUID(0, leaderboardSchedulePeriods.MONTHLY);
            Weekly = new BLBaseGUID(0, leaderboardSchedulePeriods.WEEKLY);
            Yearly = new BLBaseGUID(0, leaderboardSchedulePeriods.YEARLY);
            Hourly = new BLBaseGUID(0, leaderboardSchedulePeriods.HOURLY);
            // OnlyOnce is read from the field named ONCE, while the other five properties share
            // their transport field's name, so a search for ONCE finds this line rather than the
            // property.
            OnlyOnce = new BLBaseGUID(0, leaderboardSchedulePeriods.ONCE);
        }

        public BLBaseGUID Daily { get; }

        public BLBaseGUID Monthly { get; }

        public BLBaseGUID Weekly { get; }

        public BLBaseGUID Yearly { get; }

        public BLBaseGUID Hourly { get; }

        public BLBaseGUID OnlyOnce { get; }
    }
}
