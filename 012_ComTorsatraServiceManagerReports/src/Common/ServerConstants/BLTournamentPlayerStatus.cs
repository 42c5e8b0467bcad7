/*
 * Keeps the eight player-status codes of a TTournamentPlayerStatus as BLBaseGUID values, each
 * built once in the constructor from 0 and the code cast to long.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
     public class BLTournamentPlayerStatus
    {
        #region Constructor
        public BLTournamentPlayerStatus(TTournamentPlayerStatus tournamentPlayerStatus)
        {
            this.Finished = new BLBaseGUID(0, (long)tournamentPlayerStatus.FINISHED);
            this.FinishedNotPlayed = new BLBaseGUID(0, (long)tournamentPlayerStatus.FINISHED_NOT_PLAYED);
            this.Registered = new BLBaseGUID(0, (long)tournamentPlayerStatus.REGISTERED);
            this.Unregistered = new BLBaseGUID(0, (long)tournamentPlayerStatus.UNREGISTERED);
            // Cancaled and CancaledNotPlayed carry the CANCELED and CANCELED_NOT_PLAYED codes;
            // callers must use the property names as spelled here.
            this.Cancaled = new BLBaseGUID(0, (long)tournamentPlayerStatus.CANCELED);
            this.CancaledNotPlayed = new BLBaseGUID(0, (long)tournamentPlayerStatus.CANCELED_NOT_PLAYED);
            this.KickedOut = new BLBaseGUID(0, (long)tournamentPlayerStatus.KICKED_OUT);
            this.KickedOutNotPlayed = new BLBaseGUID(0, (long)tournamentPlayerStatus.KICKED_OUT_NOT_PLAYED);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Get-only auto-properties can be set only during construction, so all eight values are
        /// fixed once the constructor returns.
        /// </summary>
        public BLBaseGUID Finished { get; }
        public BLBaseGUID FinishedNotPlayed { get; }
        public BLBaseGUID Registered { get; }
        public BLBaseGUID Unregistered { get; }
        public BLBaseGUID Cancaled { get; }
        public BLBaseGUID CancaledNotPlayed { get; }
        public BLBaseGUID KickedOut { get; }
        public BLBaseGUID KickedOutNotPlayed { get; }
        #endregion

    }
}
