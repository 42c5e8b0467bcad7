/*
 * Holds the three break-period codes of a TTournamentBreakPeriod as BLBaseGUID values, each made
 * once in the constructor from 0 and the code cast to long, and returned unchanged by its getter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLTournamentBreakPeriod
    {
        #region Private Members
        private readonly BLBaseGUID halfHour;
        private readonly BLBaseGUID hour;
        private readonly BLBaseGUID tenMinutes;
        #endregion

        #region Constructor
        public BLTournamentBreakPeriod(TTournamentBreakPeriod tournamentBreakPeriod)
        {
            // Each code is read once here, so a later change on the argument object does not reach
            // this instance; a code of 7 would be stored as new BLBaseGUID(0, 7L).
            this.halfHour = new BLBaseGUID(0, (long)tournamentBreakPeriod.halfHour);
            this.hour = new BLBaseGUID(0, (long)tournamentBreakPeriod.hour);
            this.tenMinutes = new BLBaseGUID(0, (long)tournamentBreakPeriod.tenMinutes);
        }
        #endregion

        #region Properties

        public BLBaseGUID HalfHour
        {
            get
            {
                return this.halfHour;
            }
        }
        public BLBaseGUID Hour
        {
            get
            {
                return this.hour;
            }
        }
        public BLBaseGUID TenMinutes
        {
            get
            {
                return this.tenMinutes;
            }
        }
        #endregion

    }
}
