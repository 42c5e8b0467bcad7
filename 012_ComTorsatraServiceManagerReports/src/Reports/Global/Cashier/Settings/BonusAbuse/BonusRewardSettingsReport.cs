/*
 * Read-only report object that turns a server transport of bonus reward settings into display
 * properties. The constructor converts the random prize part into display text. It then splits the
 * game settings into casino, poker-like and remote groups, and for each group keeps only the games
 * used to release locked bonuses, together with the group's total count. The properties descriptor
 * formats these tuples, and attributes on the properties set their category, label and feature
 * gating.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.Transport;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    [ClassVersion("1.9")]
    internal class BonusRewardSettingsReport : BLReportBase {
        public BonusRewardSettingsReport(TSetBonusRewardSettings transport, IServer server) : base(transport, server) {
            RandomPrizes = GetRandomPrizeSettings(transport.randomPrizeSettings);
            // Without game settings, the three game properties keep their default tuple: a null
            // list and zero.
            if (transport.gameSettings == null) { 
                return;
            }

            var casinoSettings = new List<BonusAbuseGameSettings>();
            var pokerSettings = new List<BonusAbuseGameSettings>();
            var remoteSettings = new List<BonusAbuseGameSettings>();

            var games = SessionData.GamesConfig;

            foreach (var settings in transport.gameSettings.Select(settings => settings.Create(server))) {
                // Remote games go into one group whatever their type. A local game lands in the
                // casino or poker group only if its meta type matches, so local games of any other
                // type are counted in no group.
                if (!settings.Remote) {
                    var game = games.GamesDictionary[settings.GameName];
                    if (game.GameMetaType == GameMetaType.Casino) {
                        casinoSettings.Add(settings);
                    }
                    // Poker, Chinese poker and rummy share the poker group.
                    if (game.GameMetaType == GameMetaType.Poker || game.GameMetaType == GameMetaType.ChinesePoker
                        || game.GameMetaType == GameMetaType.Rummy) {
                        pokerSettings.Add(settings);
                    }
                } else {
                    remoteSettings.Add(settings);
                }
            }

            CasinoGames = GetGamesUsedToRelease(casinoSettings);
            PokerGames = GetGamesUsedToRelease(pokerSettings);
            RemoteGames = GetGamesUsedToRelease(remoteSettings);
        }

        protected BonusRewardSettingsReport() {
        }

        /// <summary>
        /// Returns the games used to release together with the size of the whole group. For
        /// example, 3 used out of 10 casino games gives (those 3, 10).
        /// </summary>
        private (IReadOnlyList<BonusAbuseGameSettings>, int) GetGamesUsedToRelease(
            IReadOnlyCollection<BonusAbuseGameSettings> games) {
            var usedToRelease = games.Where(game => game.UsedToRelease).ToList();
            return (usedToRelease, games.Count);
        }

        private RandomPrizeSettingsInfo GetRandomPrizeSettings(TRandomPrizeSettings tPrizeSettings) {
            // Maps the action GUID from the transport onto the enum. Nothing gives the default
            // info, with no texts and a zero count.
            var prizeActionType = new RandomPrizeAutomaticActionsEnumConverter(Constants.RandomPrizeAutomaticActions)
                .CreateEnum(TLConverterBase.GetBaseGUID(tPrizeSettings.automaticAction));

            if (prizeActionType == RandomPrizeAutomaticAction.Nothing) {
                return new RandomPrizeSettingsInfo();
            }

            // The display names for the action and the period come from their dictionaries. A
            // missing GUID leaves that text null.
            var prizeAction = tPrizeSettings.automaticAction != null
                ? TLConverter.GetDictionaryValueByKey("DYID_RANDOM_PRIZE_AUTOMATIC_ACTION", tPrizeSettings.automaticAction, Server)
                : null;

            var period = tPrizeSettings.automaticActionPeriod != null
                ? TLConverter.GetDictionaryValueByKey("DYID_RANDOM_PRIZE_AUTOMATIC_ACTION_PERIOD", tPrizeSettings.automaticActionPeriod, Server)
                : null;

            var periodCount = tPrizeSettings.automaticActionPeriodCount;
            return new RandomPrizeSettingsInfo(prizeActionType, prizeAction, period, periodCount);
        }

        /// <summary>
        /// Categories are ordered, with random prize settings first and the game groups second.
        /// </summary>
        private const string RANDOM_PRIZE_CATEGORY_NAME = "Random prize settings";
        private const int RANDOM_PRIZE_CATEGORY_ORDER = 0;

        [OrderedCategory(RANDOM_PRIZE_CATEGORY_NAME, RANDOM_PRIZE_CATEGORY_ORDER)]
        [DisplayText("Random prizes")]
        public RandomPrizeSettingsInfo RandomPrizes { get; }

        private const string GAMES_CATEGORY_NAME = "Games to release locked bonus";
        private const int GAMES_CATEGORY_ORDER = 1;

        /// <summary>
        /// The casino group is tied to the locked bonuses and casino feature keys.
        /// </summary>
        [OrderedCategory(GAMES_CATEGORY_NAME, GAMES_CATEGORY_ORDER), DisplayText("Casino games:")]
        [Feature(FeatureKeys.LOCKED_BONUSES, FeatureKeys.CASINO_BASE)]
        public (IReadOnlyList<BonusAbuseGameSettings>, int) CasinoGames { get; }
        /// <summary>
        /// The poker group uses a feature expression over locked bonuses and the three poker-like
        /// keys, the same three the edit action checks as an Or set.
        /// </summary>
        [OrderedCategory(GAMES_CATEGORY_NAME, GAMES_CATEGORY_ORDER), DisplayText("Poker games:")]
        [FeaturesExpression(FeatureExpression.FirstAndSomeOrSeparated, FeatureKeys.LOCKED_BONUSES, 
            FeatureKeys.POKER_BASE, FeatureKeys.CHINESE_POKER_BASE, FeatureKeys.RUMMY_BASE)]
        [Feature(FeatureKeys.LOCKED_BONUSES)]
        public (IReadOnlyList<BonusAbuseGameSettings>, int) PokerGames { get; }
        [OrderedCategory(GAMES_CATEGORY_NAME, GAMES_CATEGORY_ORDER), DisplayText("Remote games:")]
        [Feature(FeatureKeys.LOCKED_BONUSES, FeatureKeys.REMOTE_GAMES_BASE)]
        public (IReadOnlyList<BonusAbuseGameSettings>, int) RemoteGames { get; }

        public override string GetCaption() {
            return "Bonus reward settings";
        }

        /// <summary>
        /// Fixed display order of the four properties.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                nameof(RandomPrizes),
                nameof(CasinoGames),
                nameof(PokerGames),
                nameof(RemoteGames)
            };
        }
    }
}
