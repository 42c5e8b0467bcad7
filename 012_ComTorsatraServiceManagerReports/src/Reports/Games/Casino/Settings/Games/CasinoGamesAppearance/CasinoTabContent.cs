/*
 * Pairs a games-list caption with its list type. A TableBanners list with a null or empty caption
 * gets a fixed caption, while a lobby tab keeps the caption it was given, even an empty one.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	public class CasinoTabContent
	{
		public CasinoTabContent(string caption, GameClientAppearanceGamesListType type)
		{
			Type = type;

			if (Type == GameClientAppearanceGamesListType.TableBanners && string.IsNullOrEmpty(caption))
			{
				Caption = "Casino banners at poker table";
			}
			else
			{
				Caption = caption;
			}
		}

		public string Caption { get; }

		public GameClientAppearanceGamesListType Type { get; }
	}
}
