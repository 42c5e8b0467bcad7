/*
 * Base for game selectors shown as one flat checklist. ICollectionMultiSelector is implemented
 * explicitly over the inherited category dictionary and selected game items.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal abstract class GamesMultiSelector : BaseGamesMultiSelector, ICollectionMultiSelector, IBaseMultiSelector, System.ICloneable
	{
		IReadOnlyList<object> ICollectionMultiSelector.Items
		{
			get
			{
				List<GameItem<string>> list = new List<GameItem<string>>();
				// Flattens all categories into one new list, category by category in the
				// dictionary's enumeration order.
				foreach (List<GameItem<string>> value in gameCategoriesDictionary.Values)
				{
					list.AddRange(value);
				}
				return list;
			}
		}

		IReadOnlyList<object> ICollectionMultiSelector.SelectedItems
		{
			get
			{
				return selectedGameItems;
			}
			set
			{
				selectedGameItems.Clear();
				// Setting null simply clears the selection; otherwise every item must cast to
				// GameItem<string>.
				if (value != null)
				{
					selectedGameItems.AddRange(value.Cast<GameItem<string>>());
				}
			}
		}

		protected GamesMultiSelector()
		{
		}

		protected GamesMultiSelector(BaseGamesService gamesService, IServer server)
			: base(gamesService, server)
		{
		}
	}
}
