/*
 * Gathers what the quick seat category window needs for one server into a QuickSeatInitData. That
 * covers the category config from the session cache, the block types and statuses with their
 * dictionary texts, the languages, the server address, the link types and which game families the
 * server's features enable.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    /// <summary>
    /// Builds the init data of the category window from the server's cached session data and
    /// dictionaries.
    /// </summary>
    internal class QuickSeatCategoryInitService
    {
        private readonly IServer server;

        public QuickSeatCategoryInitService(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Throws if the category id is not in the session's category table.
        /// </summary>
        public QuickSeatInitData GetQuickSeatInitData(BLBaseGUID categoryId)
        {
            // Session data and dictionaries are both looked up for this service's server, so the
            // result describes only that server.
            var sessionData = SessionDataCache.Instance[server];
            var constants = sessionData.Constants;
            var serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            var quickSeatCategoryConfig = sessionData.QuickSeatCategories[categoryId];

            // Only the block types the category allows are offered, each with its dictionary text.
            var quickSeatBlockTypes = new QuickSeatBlockTypeEnumConverter(constants.QuickSeatBlockTypes)
                .ConvertDictionary(serverDictionaries.GetDictionary("DYID_QUICKSEAT_BLOCK_TYPE"), quickSeatCategoryConfig.AllowedBlockTypes);

            // Each allowed block type is mapped to its UI type and duplicates are dropped, so two
            // block types that share one UI type give a single entry. Statuses, unlike block
            // types, are not filtered by the category. LinkTypes lists every value of
            // InternalLinkType.
            return new QuickSeatInitData
            {
                QuickSeatCategoryConfig = quickSeatCategoryConfig,
                QuickSeatBlockTypes = quickSeatBlockTypes,
                QuickSeatBlockUiTypes = quickSeatCategoryConfig.AllowedBlockTypes
                    .Select(QuickSeatBlockTypes.GetQuickSeatUiType).Distinct().ToList(),
                Statuses = new QuickSeatBlockStatusEnumConverter(constants.QuickSeatBlockStatuses)
                    .ConvertDictionary(serverDictionaries.GetDictionary("DYID_QUICKSEAT_BLOCK_STATUS")),
                Languages = sessionData.Languages,
                DefaultLanguageCode = sessionData.Options.DefaultLanguageCode,
                ServerUrl = server.Url,
                LinkTypes = Enum.GetValues(typeof(InternalLinkType)).Cast<InternalLinkType>().ToList(),
                PokerGamesAvailable = HasFeature(FeatureKeys.POKER_BASE),
                ChinesePokerGamesAvailable = HasFeature(FeatureKeys.CHINESE_POKER_BASE),
                RummyGamesAvailable = HasFeature(FeatureKeys.RUMMY_BASE)
            };
        }

        /// <summary>
        /// Checks a feature against this service's server and supplies the poker, Chinese poker and
        /// rummy flags.
        /// </summary>
        private bool HasFeature(FeatureKeys featureKey)
        {
            return FeatureManager.Instance.HasFeature(new Feature(featureKey), server);
        }
    }
}
