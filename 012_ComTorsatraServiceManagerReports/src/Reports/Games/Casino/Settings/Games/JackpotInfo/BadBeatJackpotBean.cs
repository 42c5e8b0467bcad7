/*
 * Carries state between the action logic and the form. It holds wallets, game types, min
 * combinations and the current settings, plus callbacks. The logic sets Save and invokes OnLoad
 * and OnSave. Two helpers read the payout percents of the current settings per wallet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class BadBeatJackpotBean
    {
        public static readonly decimal MAX_PAYOUT_PERCENT = 100;
        public Action OnLoad { get; set; }
        public Action<bool> OnSave { get; set; }
        public Action Save { get; set; }
        public bool GameTypeIsReadOnly { get; set; }
        public IDictionary<BLBaseGUID, BLBadBeatMinCombinationConfig> MinCombinations { get; set; }
        public OperationType OperationType { get; set; }
        public IReadOnlyDictionary<BLBaseGUID, string> Wallets { get; set; }
        public IReadOnlyDictionary<string, IReadOnlyDictionary<BLBaseGUID, string>> GroupedWallets { get; set; }
        public IDictionary<BLBaseGUID, string> GameTypes { get; set; }
        public BLAllBadBeatJackpotSettings JackpotSettings { get; set; }
        /// <summary>
        /// Valid only once JackpotSettings has been assigned, which happens in Init.
        /// </summary>
        public BLBadBeatJackpotSettings BadBeatJackpotSettings => JackpotSettings.JackpotSettings;
        public WebDocPageUrl WebDocPageUrl { get; set; }

        public ICollection<BLBadBeatJackpotPayoutPercent> GetPayoutPercents(BLBaseGUID walletId)
        {
            // Looks up the payout table stakes entry for the wallet by indexer, so the wallet must
            // be present there.
            return BadBeatJackpotSettings.PayoutsByTableStakes[walletId].Percents;
        }

        /// <summary>
        /// Default means exactly one payout entry paying 100. For example, one entry at 100 gives
        /// true, while entries of 60 and 40 give false.
        /// </summary>
        public bool IsDefaultValue(BLBaseGUID walletId)
        {
            ICollection<BLBadBeatJackpotPayoutPercent> payoutPercents = GetPayoutPercents(walletId);
            return payoutPercents.Count == 1 && payoutPercents.First().PercentToPay == 100;
        }
    }
}
