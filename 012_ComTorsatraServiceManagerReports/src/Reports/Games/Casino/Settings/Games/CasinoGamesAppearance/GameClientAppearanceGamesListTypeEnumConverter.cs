/*
 * Maps the two games-list types, lobby tab and table banners, to their server GUIDs from
 * GameClientAppearanceGamesListTypeId; the report uses this mapping to turn a transport's type
 * into the enum that controls CasinoTabContent's default caption.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	public class GameClientAppearanceGamesListTypeEnumConverter : GuidEnumConverter<GameClientAppearanceGamesListType>
	{
		public GameClientAppearanceGamesListTypeEnumConverter(GameClientAppearanceGamesListTypeId typeId)
			: base(new Dictionary<GameClientAppearanceGamesListType, BLBaseGUID>()
			{
				[GameClientAppearanceGamesListType.LobbyTab] = typeId.LobbyTab,
				[GameClientAppearanceGamesListType.TableBanners] = typeId.TableBanners
			})
		{
		}
	}
}
