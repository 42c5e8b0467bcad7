/*
 * Holds a wallet type and an editable list of payout tiers, and converts both to and from the
 * transport type. A new object starts with one default tier. An object built from a transport
 * wraps each transport tier in its own object, in order. CreateTransport turns the current list
 * back into an array and the wallet type back into a transport GUID.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class BLBadBeatJackpotPayoutByTableStake : ITransportable<TBadBeatJackpotPayoutByTableStake>
    {
        private readonly ICollection<BLBadBeatJackpotPayoutPercent> percents;
        private readonly BLBaseGUID walletType;

        public BLBadBeatJackpotPayoutByTableStake(BLBaseGUID walletType)
        {
            this.walletType = walletType;
            // Seeds a single tier with a minimum high stake of 0.01 and 100 percent to pay.
            // Percents returns this same list, so tiers added, removed or edited through it are
            // what CreateTransport sends.
            percents = new List<BLBadBeatJackpotPayoutPercent> {
                new BLBadBeatJackpotPayoutPercent(minHighStake: 0.01m, percentToPay: 100)
            };
        }

        public BLBadBeatJackpotPayoutByTableStake(TBadBeatJackpotPayoutByTableStake transport)
        {
            // The list is filled from transport.percents with one wrapper per entry. The loop
            // throws if that array is null.
            percents = new List<BLBadBeatJackpotPayoutPercent>();
            foreach (var tPercent in transport.percents)
                percents.Add(new BLBadBeatJackpotPayoutPercent(tPercent));
            // In this path the wallet type comes from the transport. In the other constructor the
            // caller supplies it.
            walletType = TLConverterBase.GetBaseGUID(transport.walletType);
        }

        public ICollection<BLBadBeatJackpotPayoutPercent> Percents => percents;
        public BLBaseGUID WalletType => walletType;

        public TBadBeatJackpotPayoutByTableStake CreateTransport() => new TBadBeatJackpotPayoutByTableStake
        {
            percents = TLConverter.PrepareBizObjectListToTransportArray<TBadBeatJackpotPayoutPercent, BLBadBeatJackpotPayoutPercent>(percents)
           ,walletType = TLConverter.PrepareGuid(walletType)
        };
    }
}
