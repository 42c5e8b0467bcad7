/*
 * Packs a player's personal cashout limit edits into a TSetPersonalCashoutLimitsArgs transport.
 * The edits are the player guid, the guids of records to delete and the limits to write.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits
{
    using System;
    using System.Collections.Generic;
    using Common;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using BizLogic;
    using BizLogic.Interfaces;
    using TransportLayer;

    public class SetPersonalCashoutLimitsArgs : ITransportable<TSetPersonalCashoutLimitsArgs>
    {
        private readonly BLBaseGUID playerGuid;
        private readonly IReadOnlyList<BLBaseGUID>? toDelete;
        private readonly IReadOnlyList<CashoutLimits>? toUpdate;

        public SetPersonalCashoutLimitsArgs(
                    BLBaseGUID playerGuid,
                    IReadOnlyList<BLBaseGUID>? toDelete,
                    IReadOnlyList<CashoutLimits>? toUpdate)
        {
            this.playerGuid = playerGuid;
            this.toDelete = toDelete;
            this.toUpdate = toUpdate;
        }

        public TSetPersonalCashoutLimitsArgs CreateTransport()
        {
            var transport = new TSetPersonalCashoutLimitsArgs();

            transport.playerGuid = playerGuid.PrepareGuid();
            transport.toDelete = toDelete.PrepareGuidArray();
            // A null update list becomes an empty TCashoutLimits array rather than null. A
            // non-null list is converted item by item and keeps its order.
            transport.toUpdate = toUpdate != null ? Transport.CashoutLimitsTransportConverter.ConvertToTransport(toUpdate) : Array.Empty<TCashoutLimits>();

            return transport;
        }
    }
}
