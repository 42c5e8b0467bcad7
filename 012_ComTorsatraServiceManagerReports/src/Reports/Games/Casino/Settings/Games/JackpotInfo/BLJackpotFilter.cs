/*
 * Collects the criteria for listing jackpots and turns them into a list filter transport. The
 * criteria are one jackpot type, an optional reference id, optional game types and optional wallet
 * ids. Only the jackpot type is required. The other three default to null and are passed through
 * the same TLConverter preparation as given values.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class BLJackpotFilter : ITransportable<TJackpotsListFilter>
    {
        private readonly BLBaseGUID jackpotType;
        private readonly BLBaseGUID referenceId;
        private readonly ICollection<BLBaseGUID> bbjGameTypes;
        private readonly ICollection<BLBaseGUID> walletIds;

        public BLJackpotFilter(BLBaseGUID jackpotType, BLBaseGUID referenceId = null, ICollection<BLBaseGUID> bbjGameTypes = null, ICollection<BLBaseGUID> walletIds = null)
        {
            this.jackpotType = jackpotType;
            this.referenceId = referenceId;
            this.bbjGameTypes = bbjGameTypes;
            this.walletIds = walletIds;
        }

        public TJackpotsListFilter CreateTransport() 
        {
            var res = new TJackpotsListFilter
            {
                jackpotTypes = TLConverter.PrepareGUIDArray(jackpotType)
               ,referenceId = TLConverter.PrepareGuid(referenceId)
               ,bbjGameTypes = TLConverter.PrepareGUIDArray(bbjGameTypes)
            };
            ((TWalletsFilter)res).wallets = TLConverter.PrepareGUIDArray(walletIds);

            return res;
        }
    }
}
