/*
 * Converts the five prize distribution rule identifiers of a TPrizesDistributionRules into
 * BLBaseGUID values that report code can compare against. Each rule's transport member is read
 * once, wrapped with 0 as the first argument and stored in a get-only property named after it.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TPrizesDistributionRules
/// </summary>
public class PrizesDistributionRuleIds
{
	/// <summary>
	/// A rule added to the transport type has no counterpart here until a property and an
	/// assignment are added; until then it cannot be reached through this class.
	/// </summary>
	public PrizesDistributionRuleIds(TransportLayer.TPrizesDistributionRules transport)
	{
		HalfEquallyHalfByChips = new BizLogic.BLBaseGUID(0, transport.HALF_EQUALLY_HALF_BY_CHIPS);
		ReturnContributions = new BizLogic.BLBaseGUID(0, transport.RETURN_CONTRIBUTIONS);
		LowestPrizeRestByChips = new BizLogic.BLBaseGUID(0, transport.LOWEST_PRIZE_REST_BY_CHIPS);
		TakePrizePoolToHouse = new BizLogic.BLBaseGUID(0, transport.TAKE_PRIZE_POOL_TO_HOUSE);
		TicketToAll = new BizLogic.BLBaseGUID(0, transport.TICKET_TO_ALL);
	}

	public BizLogic.BLBaseGUID HalfEquallyHalfByChips { get; }

	public BizLogic.BLBaseGUID ReturnContributions { get; }

	public BizLogic.BLBaseGUID LowestPrizeRestByChips { get; }

	public BizLogic.BLBaseGUID TakePrizePoolToHouse { get; }

	public BizLogic.BLBaseGUID TicketToAll { get; }
}
