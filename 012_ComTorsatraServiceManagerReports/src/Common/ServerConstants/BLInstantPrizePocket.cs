/*
 * Holds a single BLBaseGUID for the cash instant prize pocket, built in the constructor from the
 * transport value with 0 as its first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLInstantPrizePocket
	{
		private readonly BLBaseGUID cash;

		public BLInstantPrizePocket( TransportLayer.TInstantPrizePocket walletPocket )
		{
			cash = new BLBaseGUID( 0, walletPocket.CASH );
		}

		public BLBaseGUID Cash => cash;
	}
}
