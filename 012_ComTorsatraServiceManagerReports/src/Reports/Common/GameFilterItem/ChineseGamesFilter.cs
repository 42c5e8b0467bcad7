/*
 * Same shape as the casino filter, but the games come from a ChinesePokerGamesService on the
 * parameters' server; Create returns a new instance built through the private parameterless
 * constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal class ChineseGamesFilter : GamesFilter
	{
		private ChineseGamesFilter()
		{
		}

		public ChineseGamesFilter(SelectorParameters parameters) : base(new ChinesePokerGamesService(parameters.Server), parameters.Server)
		{
		}

		protected override BaseGameFilter<string> Create()
		{
			return new ChineseGamesFilter();
		}
	}
}
