/*
 * Converts the five promo code alias status identifiers of a TPromoCodeAliasStatus into BLBaseGUID
 * values, built once in the constructor and exposed read-only.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса PromoCodeAliasStatus
/// </summary>
public class PromoCodeAliasStatusIds
{
	/// <summary>
	/// Reserved and ReservedDeleted come from separate transport members, so a check for Reserved
	/// does not match ReservedDeleted, and Deleted does not match ReservedDeleted.
	/// </summary>
	public PromoCodeAliasStatusIds(TransportLayer.TPromoCodeAliasStatus transport)
	{
		Active = new BizLogic.BLBaseGUID(0, transport.ACTIVE);
		Deleted = new BizLogic.BLBaseGUID(0, transport.DELETED);
		Reserved = new BizLogic.BLBaseGUID(0, transport.RESERVED);
		ReservedDeleted = new BizLogic.BLBaseGUID(0, transport.RESERVED_DELETED);
		Used = new BizLogic.BLBaseGUID(0, transport.USED);
	}

	public BizLogic.BLBaseGUID Active { get; }

	public BizLogic.BLBaseGUID Deleted { get; }

	public BizLogic.BLBaseGUID Reserved { get; }

	public BizLogic.BLBaseGUID ReservedDeleted { get; }

	public BizLogic.BLBaseGUID Used { get; }
}
