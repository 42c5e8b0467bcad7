/*
 * Multi-select combo of third-party software grouped by group name, built from the cached soft
 * groups and two server dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    internal class ThirdPartySoftSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
	{
		private ThirdPartySoftSelector()
		{
		}

        public ThirdPartySoftSelector(SelectorParameters parameters)
		{
            var server = parameters.Server;
            var serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            var softNames = serverDictionaries.GetDictionary("DYID_THIRD_PARTY_SOFT");
            var groupNames = serverDictionaries.GetDictionary("DYID_THIRD_PARTY_SOFT_CATEGORY");
            // Each group becomes one entry keyed by its group's display name. ToDictionary throws
            // if two groups map to the same name.
            var groupItems = SessionDataCache.Instance[server].ThirdPartySoftGroups.ToDictionary(
			    group => groupNames[group.GroupId],
			    group => CreateItems(group.EntryIds, softNames));
            Init(groupItems, true);
        }

        /// <summary>
        /// Builds one group's items from its entry ids, naming each one by its softNames entry;
        /// ToDictionary also throws on a repeated entry id. The items are taken from the Items of
        /// what ComboHelper returns.
        /// </summary>
        private static IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> CreateItems(IEnumerable<BLBaseGUID> entryIds, GUIDDictionary softNames)
        {
            return ComboHelper.CreateComboDictionaryItems(entryIds.ToDictionary(entryId => entryId, entryId => softNames[entryId]))
                .Items;
        }

        protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
		{
			return new ThirdPartySoftSelector();
		}
	}
}
