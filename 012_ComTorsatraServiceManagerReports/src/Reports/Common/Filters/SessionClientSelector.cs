/*
 * Multi-select combo of session client types grouped by category name, built from cached session
 * data and two server dictionaries. Both public constructors go through one private constructor,
 * which reads its options from an optional SessionClientSelectorAttribute.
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
	internal class SessionClientSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
	{
		private SessionClientSelector()
		{
		}

		/// <summary>
		/// With no attribute, the admin category is left out and no prefix is added.
		/// </summary>
		public SessionClientSelector(IServer server) : this(null, server)
		{
		}

		/// <summary>
		/// If the selector's attribute is not a SessionClientSelectorAttribute, the as-cast yields
		/// null and the defaults apply.
		/// </summary>
		public SessionClientSelector(SelectorParameters parameters)
			: this(parameters.Attribute as SessionClientSelectorAttribute, parameters.Server)
		{
		}

		private SessionClientSelector(SessionClientSelectorAttribute attribute, IServer server)
		{
			var includeAdminCategory = attribute?.IncludeAdminCategory ?? false;
			var prefix = attribute?.Prefix ?? string.Empty;

			var sessionData = SessionDataCache.Instance[server];
			var dicts = AllDictionaries.Instance.GetDictionaries(server);

			ICollection<BLSessionClientType> sessionClientTypes = sessionData.SessionClientTypes.Values;
			var clientNames = dicts.GetDictionary("DYID_SESSION_CLIENT");
			var categoryNames =
				dicts.GetDictionary("DYID_SESSION_CLIENT_CATEGORY");

			var namesGroupedByCategories = new Dictionary<string, List<ComboDictionaryItem<BLBaseGUID>>>();
			foreach (var sessionClientType in sessionClientTypes)
			{
				var id = sessionClientType.Id;
				var categoryId = sessionClientType.CategoryId;
				// Admin-category clients are dropped unless the attribute asked for them.
				if (!includeAdminCategory && sessionData.Constants.SessionClientCategory.Admin.Equals(categoryId))
					continue;

				// Clients without a name, or whose category has no name, are skipped rather than
				// failing on lookup.
				if (!clientNames.ContainsKey(id) || !categoryNames.ContainsKey(categoryId))
					continue;

				List<ComboDictionaryItem<BLBaseGUID>> comboDictionaryItems;
				var category = categoryNames[categoryId];
				// Groups are keyed by category display name, so two category ids that share a name
				// share one group.
				if (namesGroupedByCategories.ContainsKey(category))
				{
					comboDictionaryItems = namesGroupedByCategories[category];
				}
				else
				{
					comboDictionaryItems = new List<ComboDictionaryItem<BLBaseGUID>>();
					namesGroupedByCategories.Add(category, comboDictionaryItems);
				}

				// Example: prefix "X " and client name "Web" give the item text "X Web".
				comboDictionaryItems.Add(new ComboDictionaryItem<BLBaseGUID>(id, prefix + clientNames[id]));
			}

			// Each List is exposed as IReadOnlyList for Init. Categories with no kept clients
			// never appear.
			Init(namesGroupedByCategories.ToDictionary(pair => pair.Key, pair => (IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>)pair.Value), true);
		}

		protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
		{
			return new SessionClientSelector();
		}
	}
}
