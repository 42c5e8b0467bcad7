/*
 * Wraps the three break-type codes of a TTournamentBreakType, byLevel, byTime and none, in
 * BLBaseGUID values built once in the constructor with 0 first and the code cast to long second;
 * the readonly fields fix them, and each property returns its field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
     public class BLTournamentBreakType
    {
        #region Private Members
        private readonly BLBaseGUID byLevel;
        private readonly BLBaseGUID byTime;
        private readonly BLBaseGUID none;
        #endregion

        #region Constructor
        public BLTournamentBreakType(TTournamentBreakType tournamentBreakType)
        {
            this.byLevel = new BLBaseGUID(0, (long)tournamentBreakType.byLevel);
            this.byTime = new BLBaseGUID(0, (long)tournamentBreakType.byTime);
            // None wraps the server's none code like the others; it is a real BLBaseGUID, not a
            // null reference.
            this.none = new BLBaseGUID(0, (long)tournamentBreakType.none);
        }
        #endregion

        #region Properties

        public BLBaseGUID ByLevel
        {
            get
            {
                return this.byLevel;
            }
        }
        public BLBaseGUID ByTime
        {
            get
            {
                return this.byTime;
            }
        }
        public BLBaseGUID None
        {
            get
            {
                return this.none;
            }
        }
        #endregion

    }
}
