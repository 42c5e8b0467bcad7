/*
 * Offers poker hand attributes as grouped three-state choices in report filters. At construction
 * it takes the server's session data and dictionaries. It then builds a map from each group
 * caption to that group's attribute items, leaving out the Suspicious and PlayerInformation
 * groups, and passes the map to the base Init. Item names use the short-name dictionary and fall
 * back to the full-name one. Create and CopyTo let the base class clone the selector, handing the
 * same session data and dictionaries to the copy.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics
{
    internal class PokerStatisticsHandAttributesMultiSelector : ThreeStateGroupedComboItemsMultiSelector<BLBaseGUID, string>
    {
        private BLSessionData sessionData;
        private ServerDictionaries serverDictionaries;

        /// <summary>
        /// Used only by Create for clones; CopyTo fills the fields afterwards.
        /// </summary>
        private PokerStatisticsHandAttributesMultiSelector() { }

        public PokerStatisticsHandAttributesMultiSelector(SelectorParameters parameters) : this(parameters.Server) { }

        public PokerStatisticsHandAttributesMultiSelector(IServer server)
        {
            sessionData = SessionDataCache.Instance[server];
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            Init();
        }

        private void Init()
        {
            var groups = serverDictionaries.GetDictionary("DYID_POKER_STATISTICS_HAND_ATTRIBUTE_GROUPS");
            var c = sessionData.Constants;
            var playerHandAttributeGroupIds = c.PlayerHandAttributeGroup;
            // The map is keyed by group caption, so ToDictionary throws if two included groups
            // have the same caption.
            var source = sessionData.PlayerHandAttributeGroups
                .Where(attribute => !attribute.GroupId.Equals(playerHandAttributeGroupIds.Suspicious)
                                    && !attribute.GroupId.Equals(playerHandAttributeGroupIds.PlayerInformation))
                .ToDictionary(group => groups[group.GroupId], group => ConvertToComboDictionaryItems(group.EntryIds));

            Init(source);
        }

        private IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> ConvertToComboDictionaryItems(IReadOnlyList<BLBaseGUID> attributeIds)
        {
            return attributeIds
                .Select(playerHandAttribute =>
                    new ComboDictionaryItem<BLBaseGUID>(playerHandAttribute, GetName(playerHandAttribute)))
                .ToList();
        }

        private string GetName(BLBaseGUID attributeId)
        {
            var names = serverDictionaries.GetDictionary("DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME");
            // For example, an attribute with an empty short name is shown by its full name
            // instead.
            if (string.IsNullOrEmpty(names[attributeId]))
                names = serverDictionaries.GetDictionary("DYID_PLAYER_HAND_ATTRIBUTES");
            return names[attributeId];
        }

        protected override ThreeStateGroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
        {
            return new PokerStatisticsHandAttributesMultiSelector();
        }

        protected override void CopyTo(ThreeStateGroupedComboItemsMultiSelector<BLBaseGUID, string> selector)
        {
            // The base state is copied first. The clone then gets references to the same session
            // data and dictionaries, so it can still resolve names.
            base.CopyTo(selector);

            var clone = (PokerStatisticsHandAttributesMultiSelector)selector;
            clone.sessionData = sessionData;
            clone.serverDictionaries = serverDictionaries;
        }
    }
}
