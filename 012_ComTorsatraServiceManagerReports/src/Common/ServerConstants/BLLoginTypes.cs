/*
 * Wraps the failed and successful login type values from the transport layer in BLBaseGUID
 * instances with 0 as the first argument, exposed through read-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLLoginTypes
	{
		private readonly BLBaseGUID failed;
		private readonly BLBaseGUID successful;

		public BLLoginTypes( TransportLayer.TLoginTypes loginTypes )
		{
			failed = new BLBaseGUID( 0, loginTypes.failed );
			successful = new BLBaseGUID( 0, loginTypes.successful );
		}

		public BLBaseGUID Failed => failed;

		public BLBaseGUID Successful => successful;
	}
}
