/*
 * Immutable arguments for a tournament money adjustment applied to one or more players.
 * CreateTransport converts them into the transport-layer argument object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    class BLSetPlayerTournamentMoneyAdjustmentArgs : ITransportable<TAdjustTournamentMoneyArgs>
    {
        private readonly Money amount;
        private readonly string comment;
        /// <summary>
        /// Every listed player receives the same amount and the same comment.
        /// </summary>
        private readonly IReadOnlyList<BLBaseGUID> playerGuids;

        public BLSetPlayerTournamentMoneyAdjustmentArgs(Money amount, string comment, IReadOnlyList<BLBaseGUID> playerGuids)
        {
            this.amount = amount;
            this.comment = comment;
            this.playerGuids = playerGuids;
        }

        /// <summary>
        /// The money and the GUID list are converted by TLConverter helpers, while the comment is
        /// passed through unchanged.
        /// </summary>
        public TAdjustTournamentMoneyArgs CreateTransport()
        {
            return new TAdjustTournamentMoneyArgs()
            {
                amount = TLConverter.PrepareMoney(amount),
                comment = comment,
                playerGuids = TLConverter.PrepareGuidArray(playerGuids)
            };
        }
    }
}
