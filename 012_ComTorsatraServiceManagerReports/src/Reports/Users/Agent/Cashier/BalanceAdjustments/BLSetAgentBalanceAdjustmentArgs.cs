/*
 * Carries a cash adjustment request to the server: an amount, a comment and the ids of the agents
 * it applies to. The values are fixed at construction, and CreateTransport converts each one
 * through TLConverter into a new TSetAgentBalanceAdjustmentArgs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    internal class BLSetAgentBalanceAdjustmentArgs : ITransportable<TSetAgentBalanceAdjustmentArgs>
    {
        private readonly Money adjustment;
        private readonly string comment;
        /// <summary>
        /// Holds the caller's list reference as is; CreateTransport reads it at the moment it is
        /// called.
        /// </summary>
        private readonly IReadOnlyList<BLBaseGUID> ids;

        public BLSetAgentBalanceAdjustmentArgs(Money adjustment, string comment, IReadOnlyList<BLBaseGUID> ids)
        {
            this.adjustment = adjustment;
            this.comment = comment;
            this.ids = ids;
        }

        public TSetAgentBalanceAdjustmentArgs CreateTransport()
        {
            return new TSetAgentBalanceAdjustmentArgs
            {
                adjustment = TLConverter.PrepareMoney(adjustment),
                comment = TLConverter.PrepareString(comment),
                ids = TLConverter.PrepareGuidArray(ids)
            };
        }
    }
}
