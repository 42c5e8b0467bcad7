/*
 * Maps three level expiration choices from the transport layer, never, a specific date and a
 * period after obtaining, to get-only BLBaseGUID properties built with 0 as their first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLLevelExpirationType
	{
		public BLLevelExpirationType( TransportLayer.TLevelExpirationType expirationTypes )
		{
			Never = new BLBaseGUID( 0, expirationTypes.NEVER );
			InSpecificDate = new BLBaseGUID( 0, expirationTypes.IN_SPECIFIC_DATE );
			AfterObtainPeriod = new BLBaseGUID( 0, expirationTypes.AFTER_OBTAIN_PERIOD );
		}

		public BLBaseGUID Never { get; }

		public BLBaseGUID InSpecificDate { get; }

		public BLBaseGUID AfterObtainPeriod { get; }
	}
}
