/*
 * Wraps the eight player hand attribute type identifiers from a TPlayerHandAttributeTypes as
 * read-only BLBaseGUID properties, built once in the constructor. The property names follow the
 * transport member names, with the upper-case names converted to Pascal case.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TPlayerHandAttributeId
/// </summary>
public class PlayerHandAttributeTypeIds
{
	public PlayerHandAttributeTypeIds(TransportLayer.TPlayerHandAttributeTypes playerHandAttribute)
	{
		Pbl = new BizLogic.BLBaseGUID(0, playerHandAttribute.PBL);
		Fr = new BizLogic.BLBaseGUID(0, playerHandAttribute.FR);
		Fe = new BizLogic.BLBaseGUID(0, playerHandAttribute.FE);
		Fsh = new BizLogic.BLBaseGUID(0, playerHandAttribute.FSH);
		NewPlayer = new BizLogic.BLBaseGUID(0, playerHandAttribute.NEW_PLAYER);
		Vpip = new BizLogic.BLBaseGUID(0, playerHandAttribute.VPIP);
		Pfr = new BizLogic.BLBaseGUID(0, playerHandAttribute.PFR);
		// The transport member starts with an underscore and a digit, and the property copies that
		// form as _3BetPf, since a C# identifier cannot begin with a digit.
		_3BetPf = new BizLogic.BLBaseGUID(0, playerHandAttribute._3BET_PF);
	}

	public BizLogic.BLBaseGUID Pbl { get; }

	public BizLogic.BLBaseGUID Fr { get; }

	public BizLogic.BLBaseGUID Fe { get; }

	public BizLogic.BLBaseGUID Fsh { get; }

	public BizLogic.BLBaseGUID NewPlayer { get; }

	public BizLogic.BLBaseGUID Vpip { get; }

	public BizLogic.BLBaseGUID Pfr { get; }

	/// <summary>
	/// Callers refer to this property by its underscore-prefixed name.
	/// </summary>
	public BizLogic.BLBaseGUID _3BetPf { get; }
}
