/*
 * Holds the settings of a bounty jackpot: a chance to win, a list of prizes and buy-in settings
 * per wallet. The parameterless-data constructor gives a new jackpot its starting values, with one
 * prize and one buy-in entry per external wallet built from the wallet id alone. The validating
 * constructor checks the given values first and then adds default buy-in entries for any external
 * wallet the caller left out. Converting to the transport form is left to
 * BountyJackpotTransportConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
    internal class BountyJackpotSettings : BLAbstractJackpotSettings
    {
        public BountyJackpotSettings(SessionContext context)
        {
            ChanceToWinJackpotPercent = 0.001M;
            Prizes = new List<BountyJackpotPrize>
                     {
                         new BountyJackpotPrize(0.0001M, 0.00001M)
                     };

            // Each external wallet gets a buy-in entry built from only its id, so the form starts
            // with one row per wallet.
            var walletIds = context.SessionData.GetWalletTypes(WalletAttribute.External).Keys;
            BuyinSettings = walletIds.Select(walletId => new BountyJackpotBuyinSettings(walletId))
                                     .ToList();
        }

        public BountyJackpotSettings(decimal chanceToWinJackpotPercent, IReadOnlyList<BountyJackpotPrize> prizes,
                                     IReadOnlyList<BountyJackpotBuyinSettings> buyinSettings, SessionContext context)
        {
            // Accepted range is (0, 100]: 0 throws, 100 passes.
            if (chanceToWinJackpotPercent <= 0M || chanceToWinJackpotPercent > 100M)
            {
                throw new ArgumentException("must be positive and less than or equal to 100");
            }

            if (prizes == null || prizes.Count == 0)
            {
                throw new ArgumentException("empty prizes collection");
            }

            // Exact decimal comparison: probabilities 60 and 40 pass, while 60 and 39.99 throw.
            if (prizes.Sum(prize => prize.Probability) != 100)
            {
                throw new ArgumentException("sum of prizes probabilities not equal to 100");
            }

            if (buyinSettings == null || buyinSettings.Count == 0)
            {
                throw new ArgumentException("empty buy in settings collection");
            }

            ChanceToWinJackpotPercent = chanceToWinJackpotPercent;
            Prizes = prizes;

            var walletIds = context.SessionData.GetWalletTypes(WalletAttribute.External).Keys;
            var buyinWalletIds = buyinSettings.Select(setting => setting.WalletId);
            // Except drops wallets that already have settings. With external wallets A, B and C
            // and settings given only for A, defaults for B and C are appended after A's entry.
            var missingWalletSettings = walletIds.Except(buyinWalletIds)
                                                 .Select(walletId => new BountyJackpotBuyinSettings(walletId));
            BuyinSettings = buyinSettings.Concat(missingWalletSettings)
                                         .ToList();
        }

        public decimal ChanceToWinJackpotPercent { get; }

        public IReadOnlyList<BountyJackpotPrize> Prizes { get; }

        public IReadOnlyList<BountyJackpotBuyinSettings> BuyinSettings { get; }

        /// <summary>
        /// Transport conversion lives in the converter so both directions stay in one place.
        /// </summary>
        public override TAbstractJackpotSettings CreateTransport()
        {
            return BountyJackpotTransportConverter.CreateSettingsTransport(this);
        }
    }
}
