/*
 * Holds the arguments for requesting one poker hand's details: a table id, an optional tournament
 * id and a hand number. CreateTransport turns them into a TPokerHandHistoryDetailsFilter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    /// <summary>
    ///     Детали покерной раздачи.
    /// </summary>
    internal class BLPokerHandHistoryDetailsArgs : ITransportable<TPokerHandHistoryDetailsFilter>
    {
        /// <summary>
        ///     Идентификатор раздачи
        /// </summary>
        private readonly long? handNumber;

        /// <summary>
        ///     Идентификатор стола
        /// </summary>
        private readonly BLBaseGUID tableId;

        /// <summary>
        ///     Идентификатор турнира
        /// </summary>
        private readonly BLBaseGUID tournamentId;

        /// <summary>
        /// With this constructor the tournament id stays null.
        /// </summary>
        public BLPokerHandHistoryDetailsArgs(BLBaseGUID tableId, long? handNumber)
        {
            this.handNumber = handNumber;
            this.tableId = tableId;
        }

        public BLPokerHandHistoryDetailsArgs(BLBaseGUID tableId, BLBaseGUID tournamentId, long? handNumber)
        {
            this.tableId = tableId;
            this.tournamentId = tournamentId;
            this.handNumber = handNumber;
        }

        public TPokerHandHistoryDetailsFilter CreateTransport()
        {
            // Each id goes through PrepareGuid, including a null tournament id. The hand number is
            // passed as it is, including null.
            return new TPokerHandHistoryDetailsFilter
            {
                tableId = TLConverter.PrepareGuid(tableId),
                tournamentId = TLConverter.PrepareGuid(tournamentId),
                handNumber = handNumber
            };
        }
    }
}
