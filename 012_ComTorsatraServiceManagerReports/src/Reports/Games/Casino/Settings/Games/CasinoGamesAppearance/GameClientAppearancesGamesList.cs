/*
 * Holds one games list: its games, its per-language names and a GUID id. The two-argument
 * constructor leaves Id null, and the three-argument constructor throws on a null id; games and
 * names are stored as given, without null checks.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class GameClientAppearancesGamesList
	{
		public GameClientAppearancesGamesList(BLBaseGUID id, ICollection<GameClientAppearanceSettings> games, IDictionary<LanguageCode, string> names)
			: this(games, names)
		{
			Id = id ?? throw new ArgumentNullException();
		}

		public GameClientAppearancesGamesList(ICollection<GameClientAppearanceSettings> games, IDictionary<LanguageCode, string> names)
		{
			Games = games;
			Names = names;
		}

		public BLBaseGUID Id { get; }

		public ICollection<GameClientAppearanceSettings> Games { get; }

		public IDictionary<LanguageCode, string> Names { get; }
	}
}
