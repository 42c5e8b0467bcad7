/*
 * Converts the five poker table attribute group identifiers of a TPokerTableAttributeGroups into
 * BLBaseGUID values, built once in the constructor and exposed read-only.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса PokerTableAttributeGroup
/// </summary>
public class PokerTableAttributeGroupIds
{
	/// <summary>
	/// The constructor assigns the properties in a different order from the one in which they are
	/// declared; the order has no effect, because each property is set independently.
	/// </summary>
	public PokerTableAttributeGroupIds(TransportLayer.TPokerTableAttributeGroups transport)
	{
		Gameplay = new BizLogic.BLBaseGUID(0, transport.GAMEPLAY);
		OfcFantasy = new BizLogic.BLBaseGUID(0, transport.OFC_FANTASY);
		Other = new BizLogic.BLBaseGUID(0, transport.OTHER);
		Seats = new BizLogic.BLBaseGUID(0, transport.SEATS);
		GameType = new BizLogic.BLBaseGUID(0, transport.GAME_TYPE);
	}

	public BizLogic.BLBaseGUID Seats { get; }

	public BizLogic.BLBaseGUID Other { get; }

	public BizLogic.BLBaseGUID OfcFantasy { get; }

	public BizLogic.BLBaseGUID Gameplay { get; }

	public BizLogic.BLBaseGUID GameType { get; }
}
