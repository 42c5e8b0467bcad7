/*
 * A named group of selectable game ids, as returned by GetGameClientAppearanceSelectGames; the
 * list is stored as given.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class GroupedGameClientAppearance
	{
		public GroupedGameClientAppearance(string groupName, IReadOnlyList<GameClientAppearanceGameId> gameIds)
		{
			GroupName = groupName;
			GameIds = gameIds;
		}

		public string GroupName { get; }

		public IReadOnlyList<GameClientAppearanceGameId> GameIds { get; }
	}
}
