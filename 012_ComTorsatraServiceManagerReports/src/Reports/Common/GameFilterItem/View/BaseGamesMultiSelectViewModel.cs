/*
 * Multi-select view models that fill a grouped game tree. Each item's Key becomes the tree item's
 * key and its Value becomes the tree item's text. The many-wallets variant uses a collection of
 * game names as each key and converts between those keys and flat name lists.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View
{
	class BaseGamesMultiSelectViewModel<TKey> : GroupedMultiSelectViewModel<TKey>
	{
		public void SetGames<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> items)
			where TItem : ComboDictionaryItem<TKey>
		{
			base.Init(items, (item, groupTreeItem) => new TreeMultiItemViewModel<TKey>(groupTreeItem, item.Key, item.Value));
		}
	}

	partial class GamesManyWalletsMultiSelectViewModel : BaseGamesMultiSelectViewModel<ICollection<string>>
	{
		public IReadOnlyList<string> GetSelectedGames()
		{
			// Flattens the selected keys, so two selected keys holding ["a","b"] and ["c"] give
			// ["a","b","c"].
			return base.SelectedKeys
				.SelectMany(item => item)
				.ToList();
		}

		/// <summary>
		/// Each key holds the names of one game; a key is selected when any of its names is given.
		/// </summary>
		public void SetSelectedGames(IReadOnlyList<string> gameNames)
		{
			SelectedKeys = AllItems
				.Select(item => item.Key)
				.Where(key => key.Any(gameNames.Contains))
				.ToList();
		}

		public void SetSelectedGamesEmptyWhenAllSelected(IReadOnlyList<string> gameNames)
		{
			// An empty list selects every item; it does not clear the selection. This mirrors
			// GetSelectedGamesEmptyWhenAllSelected.
			if (gameNames.Any())
			{
				SetSelectedGames(gameNames);
			}
			else
			{
				SelectAll();
			}
		}

		public IReadOnlyList<string> GetSelectedGamesEmptyWhenAllSelected()
		{
			// The base call returns no keys when everything is selected, so the flattened list is
			// then empty, not a list of every name.
			return base.GetSelectedKeysEmptyWhenAllSelected()
				.SelectMany(item => item)
				.ToList();
		}
	}
}
