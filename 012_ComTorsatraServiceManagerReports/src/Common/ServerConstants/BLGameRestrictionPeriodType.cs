/*
 * Holds the four restriction period values from the transport layer: daily, weekly, monthly and
 * none. Each is wrapped in a BLBaseGUID built with 0 as its first argument and the transport value
 * as its second, stored in a readonly field and returned unchanged by its property.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLGameRestrictionPeriodType
	{
		private readonly BLBaseGUID daily;
		private readonly BLBaseGUID weekly;
		private readonly BLBaseGUID monthly;
		private readonly BLBaseGUID none;

		public BLGameRestrictionPeriodType( TransportLayer.TGameRestrictionPeriodType gameRestrictionPeriodType )
		{
			daily = new BLBaseGUID( 0, gameRestrictionPeriodType.daily );
			weekly = new BLBaseGUID( 0, gameRestrictionPeriodType.weekly );
			monthly = new BLBaseGUID( 0, gameRestrictionPeriodType.monthly );
			none = new BLBaseGUID( 0, gameRestrictionPeriodType.none );
		}

		public BLBaseGUID Daily => daily;

		public BLBaseGUID Weekly => weekly;

		public BLBaseGUID Monthly => monthly;

		public BLBaseGUID None => none;
	}
}
