/*
 * Converts the seven player hand attribute group identifiers of a TPlayerHandAttributeGroup into
 * BLBaseGUID values, all built in the constructor. The betting street groups (Preflop, Flop, Turn,
 * River) sit alongside Results, Suspicious and PlayerInformation. Six of them are get-only, while
 * PlayerInformation can also be replaced from outside after construction.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TPlayerHandAttributeGroup
/// </summary>
public class PlayerHandAttributeGroupIds
{
	/// <summary>
	/// Assignment order here has no effect, since each property is independent of the others.
	/// </summary>
	public PlayerHandAttributeGroupIds(TransportLayer.TPlayerHandAttributeGroup playerHandAttributeGroup)
	{
		Flop = new BizLogic.BLBaseGUID(0, playerHandAttributeGroup.FLOP);
		Preflop = new BizLogic.BLBaseGUID(0, playerHandAttributeGroup.PREFLOP);
		Results = new BizLogic.BLBaseGUID(0, playerHandAttributeGroup.RESULTS);
		River = new BizLogic.BLBaseGUID(0, playerHandAttributeGroup.RIVER);
		Suspicious = new BizLogic.BLBaseGUID(0, playerHandAttributeGroup.SUSPICIOUS);
		Turn = new BizLogic.BLBaseGUID(0, playerHandAttributeGroup.TURN);
		PlayerInformation = new BizLogic.BLBaseGUID(0, playerHandAttributeGroup.PLAYER_INFORMATION);
	}

	public BizLogic.BLBaseGUID Flop { get; }

	public BizLogic.BLBaseGUID Preflop { get; }

	public BizLogic.BLBaseGUID Results { get; }

	public BizLogic.BLBaseGUID River { get; }

	public BizLogic.BLBaseGUID Suspicious { get; }

	public BizLogic.BLBaseGUID Turn { get; }

	/// <summary>
	/// Unlike the other properties, this one has a public setter, so code holding an instance can
	/// overwrite the value built in the constructor and every later reader sees the new one.
	/// </summary>
	public BizLogic.BLBaseGUID PlayerInformation { get; set; }
}
