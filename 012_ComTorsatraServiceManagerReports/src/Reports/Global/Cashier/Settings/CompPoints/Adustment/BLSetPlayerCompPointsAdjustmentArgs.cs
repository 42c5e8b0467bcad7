/*
 * Carries the arguments for a comp points adjustment: one amount and one comment applied to a list
 * of player GUIDs. The fields are fixed at construction, and CreateTransport converts them to the
 * TSetCompPointsAdjustmentArgs message sent to the server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    internal class BLSetPlayerCompPointsAdjustmentArgs : ITransportable<TSetCompPointsAdjustmentArgs>
    {
        private readonly Money amount;
        private readonly string comment;
        private readonly IReadOnlyList<BLBaseGUID> playerGuids;

        public BLSetPlayerCompPointsAdjustmentArgs(Money amount, string comment, IReadOnlyList<BLBaseGUID> playerGuids)
        {
            this.amount = amount;
            this.comment = comment;
            this.playerGuids = playerGuids;
        }

        /// <summary>
        /// TLConverter converts the money and the GUID list, and the comment is copied unchanged.
        /// </summary>
        public TSetCompPointsAdjustmentArgs CreateTransport()
        {
            return new TSetCompPointsAdjustmentArgs
            {
                amount = TLConverter.PrepareMoney(amount),
                comment = comment,
                playerGuids = TLConverter.PrepareGuidArray(playerGuids)
            };
        }
    }
}
