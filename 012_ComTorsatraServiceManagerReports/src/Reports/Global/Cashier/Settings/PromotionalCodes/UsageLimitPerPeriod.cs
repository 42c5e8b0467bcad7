/*
 * Holds a usage limit as an optional maximum count plus a period, given as a unit count and a unit
 * type GUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
	internal class UsageLimitPerPeriod
	{
		public long? Max { get; set; }
		public int UnitCount { get; set; }
		public BLBaseGUID UnitType { get; set; }
	}
}
