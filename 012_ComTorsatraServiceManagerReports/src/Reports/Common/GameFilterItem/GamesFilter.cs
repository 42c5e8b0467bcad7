/*
 * Base for game filters shown as grouped checklists. Explicit IGroupedMultiSelector members expose
 * the inherited category dictionary and selected game items as plain objects, and the setter
 * writes the selection back.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal abstract class GamesFilter : BaseGamesMultiSelector, IGroupedMultiSelector
	{
		IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
		{
			get
			{
				return selectedGameItems;
			}
			set
			{
				// The selection is replaced rather than merged; every item must be a
				// GameItem<string> or the cast throws.
				selectedGameItems.Clear();
				selectedGameItems.AddRange(value.Cast<GameItem<string>>().ToList());
			}
		}

		IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary
		{
			get
			{
				// Builds a new dictionary on each read, keeping the category key and turning each
				// category's list into a list of objects.
				return gameCategoriesDictionary.ToDictionary(pair => (object)pair.Key, pair => (IReadOnlyList<object>)pair.Value.Cast<object>().ToList());
			}
		}

		protected GamesFilter()
		{
		}

		protected GamesFilter(BaseGamesService gamesService, IServer server)
			: base(gamesService, server)
		{
		}
	}
}
