/*
 * Converts the three game type identifiers of a TGameClientAppearanceGameType into BLBaseGUID
 * values, each constructed once with 0 as the first argument and kept in a read-only property.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TGameClientAppearanceGameType
/// </summary>
public class GameClientAppearanceGameTypeId
{
	/// <summary>
	/// Adding a game type means adding a property and a matching assignment here, since nothing
	/// else fills these properties.
	/// </summary>
	public GameClientAppearanceGameTypeId(TransportLayer.TGameClientAppearanceGameType transport)
	{
		Casino = new BizLogic.BLBaseGUID(0, transport.CASINO);
		Remote = new BizLogic.BLBaseGUID(0, transport.REMOTE);
		External = new BizLogic.BLBaseGUID(0, transport.EXTERNAL);
	}

	public BizLogic.BLBaseGUID Casino { get; }

	public BizLogic.BLBaseGUID Remote { get; }

	public BizLogic.BLBaseGUID External { get; }
}
