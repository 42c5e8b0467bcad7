/*
 * Single-select view model that loads a selector's grouped game categories into tree items. It
 * then sets the selector's selected game name as the chosen key.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View
{
	class GameTypeSingleSelectViewModel : GroupedSingleSelectViewModel<string>
	{
		public void SetGames(GamesSingleSelector selector)
		{
			SetGames(selector.GameCategoriesDictionary);
			// The selection is applied only after the items have been loaded.
			base.SelectedKey = selector.SelectedGameName;
		}

		public void SetGames(IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> items)
		{
			base.Init(items, item => new TreeItemViewModel<string>(item.Key, item.Value));
		}
	}
}
