/*
 * Wraps the two quick seat block status identifiers, Active and Inactive, from a
 * TQuickSeatBlockStatus as read-only BLBaseGUID properties, built in the constructor.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	/// <summary>
	/// TQuickSeatBlockStatus
	/// </summary>
	public class QuickSeatBlockStatusIds
	{
		public QuickSeatBlockStatusIds(TransportLayer.TQuickSeatBlockStatus quickSeatBlockStatus)
		{
			Active = new BizLogic.BLBaseGUID(0, quickSeatBlockStatus.ACTIVE);
			Inactive = new BizLogic.BLBaseGUID(0, quickSeatBlockStatus.INACTIVE);
		}
		public BizLogic.BLBaseGUID Active { get; }
		public BizLogic.BLBaseGUID Inactive { get; }
	}
}
