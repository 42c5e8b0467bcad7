/*
 * Multi-selector whose items are the poker hand attribute ids that belong to the suspicious
 * attribute group in the server's session data. The public constructor resolves the session data
 * and dictionaries for the server and builds the items at once, so both must be available when the
 * selector is created. Clone copies the selection through the base copy constructor and shares the
 * same session data.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
    public class SuspiciousPokerHandAttributes : BaseMultiSelector<BLBaseGUID, string>
    {
        private readonly BLSessionData sessionData;
        private readonly ServerDictionaries serverDictionaries;

        public SuspiciousPokerHandAttributes(SelectorParameters parameters)
            : this(parameters.Server)
        {
        }

        private SuspiciousPokerHandAttributes(IServer server)
        {
            sessionData = SessionDataCache.Instance[server];
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);

            Init();
        }

        private SuspiciousPokerHandAttributes(SuspiciousPokerHandAttributes selector)
            :base(selector)
        {
            sessionData = selector.sessionData;
        }

        private void Init()
        {
            // Groups whose id equals SuspiciousGroup are flattened into their entry ids;
            // ToDictionary throws if the same id appears twice across matching groups.
            IReadOnlyDictionary<BLBaseGUID, string> itemsDictionary = sessionData.PlayerHandAttributeGroups.Where(attribute =>
                attribute.GroupId.Equals(SuspiciousGroup)).SelectMany(s => s.EntryIds)
                .ToDictionary(attributeId => attributeId, GetName);

            Init(itemsDictionary);
        }

        private BLBaseGUID SuspiciousGroup => sessionData.Constants.PlayerHandAttributeGroup.Suspicious;

        private string GetName(BLBaseGUID attributeId)
        {
            IReadOnlyDictionary<BLBaseGUID, string> pokerHandAttributesDictionary = serverDictionaries.GetDictionary("DYID_PLAYER_HAND_ATTRIBUTES");
            IReadOnlyDictionary<BLBaseGUID, string> dictionaryShortName = serverDictionaries.GetDictionary("DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME");

            // Both dictionaries must contain the id, or the indexer throws KeyNotFoundException.
            // For a full name X and a short name Y, the label is "X (Y)".
            return $"{pokerHandAttributesDictionary[attributeId]} ({dictionaryShortName[attributeId]})";
        }

        public override object Clone()
        {
            return new SuspiciousPokerHandAttributes(this);
        }
    }
}
