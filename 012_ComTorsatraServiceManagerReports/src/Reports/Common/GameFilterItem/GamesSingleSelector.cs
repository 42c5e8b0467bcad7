/*
 * Holds games grouped by category caption for a single-choice combo, plus the current pick. The
 * constructor asks GameCategoriesService to group the games, turns each game into an item keyed by
 * its name with its caption as text, and can then pick an item by game name.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal class GamesSingleSelector
	{
		private readonly GameCategoriesService gameCategoriesService;

		public IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> GameCategoriesDictionary { get; private set; }

		public ComboDictionaryItem<string> SelectedItem { get; set; }

		/// <summary>
		/// Null when nothing is selected.
		/// </summary>
		public string SelectedGameName => SelectedItem?.Key;

		public ComboDictionaryItem<string> FirstItem
		{
			get
			{
				// First item of the first category as the dictionary enumerates them, or null if
				// there are no categories or the first one is empty.
				if (GameCategoriesDictionary.Count != 0)
				{
					return GameCategoriesDictionary.First().Value.FirstOrDefault();
				}
				return null;
			}
		}

		public GamesSingleSelector(IReadOnlyList<BLBaseGame> games, string gameName, GameCategoriesService gameCategoriesService)
			: this(games, gameCategoriesService)
		{
			// Runs after the chained constructor has filled GameCategoriesDictionary, which
			// SelectItem searches.
			SelectItem(gameName);
		}

		public GamesSingleSelector(IReadOnlyList<BLBaseGame> games, GameCategoriesService gameCategoriesService)
		{
			this.gameCategoriesService = gameCategoriesService;
			Init(games);
		}

		public void SelectItem(string gameName)
		{
			foreach (IReadOnlyList<ComboDictionaryItem<string>> value in GameCategoriesDictionary.Values)
			{
				// SelectedItem is reassigned in each category searched, so a name found nowhere
				// leaves it null and clears any earlier pick. SingleOrDefault throws if one
				// category has two items with that name.
				SelectedItem = value.SingleOrDefault((ComboDictionaryItem<string> item) => item.Key == gameName);
				if (SelectedItem != null)
				{
					break;
				}
			}
		}

		public void SelectFirstItem()
		{
			SelectedItem = FirstItem;
		}

		private void Init(IReadOnlyList<BLBaseGame> games)
		{
			// Each category's games become items whose key is the game name and whose shown text
			// is the game caption.
			GameCategoriesDictionary = gameCategoriesService.GetGamesByCategoryCaptions(games).ToDictionary<KeyValuePair<string, ICollection<BLBaseGame>>, string, IReadOnlyList<ComboDictionaryItem<string>>>((KeyValuePair<string, ICollection<BLBaseGame>> pair) => pair.Key, (KeyValuePair<string, ICollection<BLBaseGame>> pair) => pair.Value.Select((BLBaseGame game) => new ComboDictionaryItem<string>(game.Name, game.Caption)).ToList());
		}
	}
}
