/*
 * Extension methods that convert bounty jackpot settings between the transport types and the
 * model, in both directions. Incoming data is turned into decimals and GUIDs with TLConverter and
 * ends in the validating BountyJackpotSettings constructor, so transport data goes through the
 * same checks and has missing wallets filled in. Outgoing conversion goes the other way. Each
 * buy-in's payouts are split into two parallel arrays, costs and payoutPercents, and the incoming
 * Create joins them back together by index.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
    internal static class BountyJackpotTransportConverter
    {
        /// <summary>
        /// Needs the session context because the settings constructor reads the external wallets
        /// from it.
        /// </summary>
        public static BountyJackpotSettings Create(this TBountyJackpotSettings settings, SessionContext context)
        {
            var chanceToWin = TLConverter.GetDecimal(settings.chanceToWinJackpotPercent);
            var prizes = settings.prizes.Select(prize => prize.Create()).ToList();
            var buyinSettings = settings.buyinsSettings.Select(s => s.Create()).ToList();
            return new BountyJackpotSettings(chanceToWin, prizes, buyinSettings, context);
        }

        private static BountyJackpotPrize Create(this TBountyJackpotPrize prize)
        {
            var percent = TLConverter.GetDecimal(prize.percent);
            var probability = TLConverter.GetDecimal(prize.probability);
            return new BountyJackpotPrize(percent, probability);
        }

        private static BountyJackpotBuyinSettings Create(this TBountyJackpotBuyinsSettings settings)
        {
            // The two arrays must line up one to one. For example, 3 costs with 2 percents throws
            // a LogicException instead of pairing the wrong entries.
            var arrayLength = settings.costs.Length;
            if (arrayLength != settings.payoutPercents.Length)
            {
                throw new LogicException(
                        $"array lengths are different. costs:{arrayLength}; payoutPercents:{settings.payoutPercents.Length}");
            }

            var walletId = TLConverterBase.GetBaseGUID(settings.wallet);
            var payouts = new System.Collections.Generic.List<BountyJackpotPayout>();
            // Entry i pairs costs[i] with payoutPercents[i], and the payouts keep the array order.
            for (var index = 0; index < arrayLength; index++)
            {
                var buyinCost = TLConverter.GetDecimal(settings.costs[index]);
                var payoutPercent = TLConverter.GetDecimal(settings.payoutPercents[index]);
                payouts.Add(new BountyJackpotPayout(buyinCost, payoutPercent));
            }

            return new BountyJackpotBuyinSettings(walletId, payouts);
        }

        public static TJackpot CreateTransport(this BountyJackpot jackpot, BLConstants constants)
        {
            return new TJackpot
                   {
                           guid = TLConverter.PrepareGuid(jackpot.Id),
                           jackpotType = TLConverter.PrepareGuid(constants.JackpotType.BountyJackpot),
                           name = jackpot.Name,
                           moneyType = TLConverter.PrepareGuid(jackpot.WalletId),
                           initialAmount =
                                   TLConverter.PrepareMoney(new Money(jackpot.InitialAmount, jackpot.WalletId, false)),
                           currentAmount = jackpot.CurrentAmountChanged
                                                   ? TLConverter.PrepareMoney(
                                                           new Money(jackpot.CurrentAmount, jackpot.WalletId, false))
                                                   : null,
                           settings = new TAbstractJackpotSettings[] {jackpot.Settings.CreateSettingsTransport()}
                   };
        }

        public static TBountyJackpotSettings CreateSettingsTransport(this BountyJackpotSettings settings)
        {
            return new TBountyJackpotSettings
                   {
                           chanceToWinJackpotPercent = TLConverter.PrepareDecimal(settings.ChanceToWinJackpotPercent),
                           prizes = settings.Prizes.Select(prize => prize.CreatePrizeTransport()).ToArray(),
                           buyinsSettings = settings.BuyinSettings.Select(CreatePayoutTransport).ToArray()
                   };
        }

        private static TBountyJackpotPrize CreatePrizeTransport(this BountyJackpotPrize prize)
        {
            return new TBountyJackpotPrize
                   {
                           percent = TLConverter.PrepareDecimal(prize.PrizePercent),
                           probability = TLConverter.PrepareDecimal(prize.Probability)
                   };
        }

        private static TBountyJackpotBuyinsSettings CreatePayoutTransport(this BountyJackpotBuyinSettings settings)
        {
            return new TBountyJackpotBuyinsSettings
                   {
                           wallet = TLConverter.PrepareGuid(settings.WalletId),
                           costs = settings.Payouts.Select(payout => TLConverter.PrepareDecimal(payout.BuyinCost))
                                           .ToArray(),
                           payoutPercents = settings.Payouts
                                                    .Select(payout => TLConverter.PrepareDecimal(payout.PayoutPercent))
                                                    .ToArray()
                   };
        }
    }
}
