/*
 * Multi-select combo of poker game types grouped by category, built from the server's cached
 * session data. Poker and Chinese poker games are merged and handed to PokerGameCategoriesService,
 * whose category-to-types map feeds Init.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	internal class PokerGameTypeFilter : GroupedComboItemsMultiSelector<BLBaseGUID, string>
	{
		/// <summary>
		/// Used only by Create, which builds an empty instance for the base class.
		/// </summary>
		private PokerGameTypeFilter()
		{

		}
		public PokerGameTypeFilter(SelectorParameters parameters)
		{
			var sessionData = SessionDataCache.Instance[parameters.Server];
			var gamesConfig = sessionData.GamesConfig;
			var constants = sessionData.Constants;
			var pokerGameCategoriesService = new PokerGameCategoriesService(gamesConfig, constants.GameFilterCategories,
				constants.ClubGameTypes);

			// Concat<BLBaseGame> widens both dictionaries' values to their common base type, so
			// the two sequences can be joined.
			var allGames = gamesConfig.PokerGamesDictionary.Values.Concat<BLBaseGame>(gamesConfig.ChinesePokerGamesDictionary.Values);

			var pokerGameTypesByCategoriesDictionary =
				pokerGameCategoriesService.GetGameTypesByCategoriesDictionary(allGames.ToList());

			Init(pokerGameTypesByCategoriesDictionary, true);
		}

		protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
		{
			return new PokerGameTypeFilter();
		}
	}
}
