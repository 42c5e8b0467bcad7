/*
 * Identifies a selectable game by id, caption, appearance type and face; these ids are grouped by
 * GroupedGameClientAppearance and sent in lists to the repository to fetch game settings.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class GameClientAppearanceGameId
	{
		public GameClientAppearanceGameId(string id, string caption, CasinoGameClientAppearanceType type, string face)
		{
			Id = id;
			Caption = caption;
			Type = type;
			Face = face;
		}

		public string Caption { get; }

		public string Id { get; }
		public string Face { get; }

		public CasinoGameClientAppearanceType Type { get; }
	}
}
