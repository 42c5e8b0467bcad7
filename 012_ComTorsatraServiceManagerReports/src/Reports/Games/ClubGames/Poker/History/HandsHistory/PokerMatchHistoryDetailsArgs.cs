/*
 * Holds the match number, table id and tournament id that identify a poker match, and turns them
 * into the transport filter used to request that match's history details.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class PokerMatchHistoryDetailsArgs : ITransportable<TPokerMatchHistoryDetailsFilter>
    {
        /// <summary>
        /// All three values are fixed at construction, so repeated CreateTransport calls give the
        /// same content.
        /// </summary>
        private readonly long matchNumber;
        private readonly BLBaseGUID tableId;
        private readonly BLBaseGUID tournamentId;
        
        public PokerMatchHistoryDetailsArgs(long matchNumber, BLBaseGUID tableId, BLBaseGUID tournamentId)
        {
            this.matchNumber = matchNumber;
            this.tableId = tableId;
            this.tournamentId = tournamentId;
        }

        /// <summary>
        /// Builds a new transport object on each call and converts both ids with PrepareGuid before
        /// they go to the transport layer.
        /// </summary>
        public TPokerMatchHistoryDetailsFilter CreateTransport()
        {
            return new TPokerMatchHistoryDetailsFilter {
                matchNumber = matchNumber,
                tableId = tableId.PrepareGuid(),
                tournamentId = tournamentId.PrepareGuid()
            };
        }
    }
}
