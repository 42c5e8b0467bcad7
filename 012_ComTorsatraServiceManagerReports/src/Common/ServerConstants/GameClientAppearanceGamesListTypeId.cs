/*
 * Wraps the two games list type identifiers from a TGameClientAppearanceGamesListType as read-only
 * BLBaseGUID properties, each built once in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TGameClientAppearanceGamesListType
/// </summary>
public class GameClientAppearanceGamesListTypeId
{
	/// <summary>
	/// LobbyTab and TableBanners are both read from transport here and never reassigned afterwards.
	/// </summary>
	public GameClientAppearanceGamesListTypeId(TransportLayer.TGameClientAppearanceGamesListType transport)
	{
		LobbyTab = new BizLogic.BLBaseGUID(0, transport.LOBBY_TAB);
		TableBanners = new BizLogic.BLBaseGUID(0, transport.TABLE_BANNERS);
	}

	public BizLogic.BLBaseGUID LobbyTab { get; }

	public BizLogic.BLBaseGUID TableBanners { get; }
}
