/*
 * Filter whose games come from a CasinoGamesService built on the server in the selector
 * parameters; the parameterless constructor is private and is reached only through Create, which
 * hands the base class a fresh instance.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal class CasinoGamesFilter : GamesFilter
	{
		private CasinoGamesFilter()
		{
		}

		public CasinoGamesFilter(SelectorParameters parameters) : base(new CasinoGamesService(parameters.Server), parameters.Server)
		{
		}

		protected override BaseGameFilter<string> Create()
		{
			return new CasinoGamesFilter();
		}
	}
}
