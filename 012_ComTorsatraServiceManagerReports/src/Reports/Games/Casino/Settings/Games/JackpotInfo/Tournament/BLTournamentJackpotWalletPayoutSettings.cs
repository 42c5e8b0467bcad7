/*
 * Keeps one wallet's tournament jackpot payout table as a list of buy-in costs and a list of pay
 * percents, and converts it to and from its transport form. A new entry for a wallet starts with a
 * single buy-in cost of 0.01 paying 100 percent.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    internal class BLTournamentJackpotWalletPayoutSettings : ITransportable<TTournamentJackpotWalletPayoutSettings>
    {
        public BLTournamentJackpotWalletPayoutSettings(BLBaseGUID walletId)
        {
            WalletId = walletId;
            // The default lists are List instances, so rows can be added to them.
            BuyInCosts = new List<decimal> {0.01m};
            PayPercents = new List<decimal> {100m};
        }

        public BLTournamentJackpotWalletPayoutSettings(TTournamentJackpotWalletPayoutSettings transport)
        {
            WalletId = TLConverterBase.GetBaseGUID(transport.wallet);
            BuyInCosts = TLConverter.GetDecimalArray(transport.buyInCosts);
            PayPercents = TLConverter.GetDecimalArray(transport.payPercents);
        }

        /// <summary>
        /// The private setter fixes the wallet in the constructor, while both lists can still be
        /// replaced.
        /// </summary>
        public BLBaseGUID WalletId { get; private set; }

        public IList<decimal> BuyInCosts { get; set; }

        public IList<decimal> PayPercents { get; set; }

        public TTournamentJackpotWalletPayoutSettings CreateTransport()
        {
            return new TTournamentJackpotWalletPayoutSettings
            {
                wallet = TLConverter.PrepareGuid(WalletId),
                buyInCosts = TLConverter.PrepareDecimalArray(BuyInCosts),
                payPercents = TLConverter.PrepareDecimalArray(PayPercents)
            };
        }
    }
}
