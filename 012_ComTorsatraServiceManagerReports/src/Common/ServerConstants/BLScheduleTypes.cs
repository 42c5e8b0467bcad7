/*
 * Turns the six schedule members of a TTournamentScheduleType transport object into BLBaseGUID
 * values kept in readonly fields. The six members are never, once, daily, weekly, monthly and
 * hourly. The constructor builds each value with 0 as the first argument, and each matching
 * property returns its stored field unchanged. The values are therefore fixed once construction
 * ends.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLScheduleTypes
    {
        private readonly BLBaseGUID never;
        private readonly BLBaseGUID once;
        private readonly BLBaseGUID daily;
        private readonly BLBaseGUID weekly;
        private readonly BLBaseGUID monthly;
        private readonly BLBaseGUID hourly;

        /// <summary>
        /// Readonly fields can be set only here. If a null reference is passed, the first member
        /// read throws before any field is set.
        /// </summary>
        public BLScheduleTypes(TTournamentScheduleType tournamentScheduleType)
        {
            never = new BLBaseGUID(0, tournamentScheduleType.never);
            once = new BLBaseGUID(0, tournamentScheduleType.once);
            daily = new BLBaseGUID(0, tournamentScheduleType.daily);
            weekly = new BLBaseGUID(0, tournamentScheduleType.weekly);
            monthly = new BLBaseGUID(0, tournamentScheduleType.monthly);
            hourly = new BLBaseGUID(0, tournamentScheduleType.hourly);
        }

        public BLBaseGUID Never
        {
            get { return never; }
        }

        public BLBaseGUID Once
        {
            get { return once; }
        }

        public BLBaseGUID Daily
        {
            get { return daily; }
        }

        public BLBaseGUID Weekly
        {
            get { return weekly; }
        }

        public BLBaseGUID Monthly
        {
            get { return monthly; }
        }

        public BLBaseGUID Hourly
        {
            get { return hourly; }
        }
    }
}
