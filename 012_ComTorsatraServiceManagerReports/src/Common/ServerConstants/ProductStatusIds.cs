/*
 * Wraps the two product status identifiers, Active and Disabled, from a TProductStatuses as
 * read-only BLBaseGUID properties, built in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса TProductStatuses
/// </summary>
public class ProductStatusIds
{
	public ProductStatusIds(TransportLayer.TProductStatuses transport)
	{
		Active = new BizLogic.BLBaseGUID(0, transport.ACTIVE);
		Disabled = new BizLogic.BLBaseGUID(0, transport.DISABLED);
	}

	public BizLogic.BLBaseGUID Active { get; }

	public BizLogic.BLBaseGUID Disabled { get; }
}
