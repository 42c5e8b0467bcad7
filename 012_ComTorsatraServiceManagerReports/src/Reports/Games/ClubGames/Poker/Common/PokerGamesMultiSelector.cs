/*
 * Poker games filter backed by PokerGamesService, so it offers Poker meta type games only; the
 * protected parameterless constructor serves Create and subclasses.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerGamesMultiSelector : PokerGamesFilter
	{
		protected PokerGamesMultiSelector()
		{
		}

		public PokerGamesMultiSelector(SelectorParameters parameters) : base(new PokerGamesService(parameters.Server), parameters.Server)
		{
		}

		protected override BaseGameFilter<string> Create() => new PokerGamesMultiSelector();
	}
}
