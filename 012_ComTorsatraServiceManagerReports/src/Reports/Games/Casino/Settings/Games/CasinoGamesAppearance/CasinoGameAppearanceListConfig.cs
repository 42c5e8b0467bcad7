/*
 * Holds the games-list configuration that the repository reads and saves for a face: a collection
 * of casino tab lists plus one separate table-banner list, both stored exactly as passed in.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class CasinoGameAppearanceListConfig
	{
		public CasinoGameAppearanceListConfig(ICollection<GameClientAppearancesGamesList> casinoTabs, GameClientAppearancesGamesList tableBanners)
		{
			CasinoTabs = casinoTabs;
			TableBanners = tableBanners;
		}

		public ICollection<GameClientAppearancesGamesList> CasinoTabs { get; }

		public GameClientAppearancesGamesList TableBanners { get; }
	}
}
