/*
 * Wraps the three drop status identifiers from a TDropStatuses as read-only BLBaseGUID properties,
 * built once in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса DropStatus
/// </summary>
public class DropStatusIds
{
	/// <summary>
	/// The transport members read here are lower-case (left, missed, paid), unlike most other
	/// transport types wrapped in this namespace.
	/// </summary>
	public DropStatusIds(TransportLayer.TDropStatuses transport)
	{
		Left = new BizLogic.BLBaseGUID(0, transport.left);
		Missed = new BizLogic.BLBaseGUID(0, transport.missed);
		Paid = new BizLogic.BLBaseGUID(0, transport.paid);
	}

	public BizLogic.BLBaseGUID Left { get; }

	public BizLogic.BLBaseGUID Missed { get; }

	public BizLogic.BLBaseGUID Paid { get; }
}
