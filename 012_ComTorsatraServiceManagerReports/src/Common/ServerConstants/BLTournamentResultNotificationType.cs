/*
 * Holds the three result-notification codes of a TTournamentResultNotificationType, inPrizes,
 * onFirst and wonTickets, as BLBaseGUID values built in the constructor from 0 and the code cast
 * to long. The get-only auto-properties can be assigned only there, so the values stay fixed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
     public class BLTournamentResultNotificationType
    {
        #region Constructor
        public BLTournamentResultNotificationType(TTournamentResultNotificationType tournamentResultNotificationType)
        {
            this.InPrizes = new BLBaseGUID(0, (long)tournamentResultNotificationType.inPrizes);
            this.OnFirst = new BLBaseGUID(0, (long)tournamentResultNotificationType.onFirst);
            this.WonTickets = new BLBaseGUID(0, (long)tournamentResultNotificationType.wonTickets);
        }
        #endregion

        #region Properties

        public BLBaseGUID InPrizes { get; }
        public BLBaseGUID OnFirst { get; }
        public BLBaseGUID WonTickets { get; }
        #endregion

    }
}
