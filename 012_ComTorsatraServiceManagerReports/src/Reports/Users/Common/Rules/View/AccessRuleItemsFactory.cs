/*
 * Turns business-layer access rules into an observable collection of row view models (id, name,
 * session dependence). The instance method caches the first collection it builds for table rules,
 * while the static method always builds a new one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.View
{
	internal class AccessRuleItemsFactory
	{
		private ObservableCollection<AccessRuleItemViewModel> items;

		public ObservableCollection<AccessRuleItemViewModel> CreateTableItems(IReadOnlyList<BLAccessRuleItem> tablesAccessRules)
		{
			// The first call builds and stores the collection. Every later call returns that same
			// collection, even when it is given a different list.
			if (items == null)
			{
				items = CreateItems(tablesAccessRules);
			}

			return items;
		}

		public static ObservableCollection<AccessRuleItemViewModel> CreateItems(IReadOnlyList<BLAccessRuleItem> accessRules)
		{
			// A null rule list gives an empty collection rather than null, so callers can bind to
			// the result directly.
			if (accessRules == null)
			{
				return new ObservableCollection<AccessRuleItemViewModel>();
			}

			return new ObservableCollection<AccessRuleItemViewModel>(accessRules.Select(rule => new AccessRuleItemViewModel(rule.Guid, rule.Name, rule.UserSessionDependent)));
		}
	}
}
