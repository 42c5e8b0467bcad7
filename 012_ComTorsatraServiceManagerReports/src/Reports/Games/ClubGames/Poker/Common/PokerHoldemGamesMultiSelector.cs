/*
 * Poker games selector that keeps its parent's poker games service but limits the filter
 * categories to the single hold'em category from the session's server constants; Create returns
 * this type, so new instances keep that limit.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerHoldemGamesMultiSelector : PokerGamesMultiSelector
	{
		public PokerHoldemGamesMultiSelector()
		{
		}

		public PokerHoldemGamesMultiSelector(SelectorParameters parameters) : base(parameters)
		{
		}

		protected override IReadOnlyList<BLBaseGUID> GetGameCategories()
		{
			var gameCategories = sessionData.Constants.GameFilterCategories;

			return new[] { gameCategories.PokerHoldem };
		}

		protected override BaseGameFilter<string> Create() => new PokerHoldemGamesMultiSelector();
	}
}
