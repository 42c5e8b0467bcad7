/*
 * Wraps the three jackpot status values from the transport layer in BLBaseGUID instances with 0 as
 * the first argument, exposed through properties over readonly fields. ActiveWithPendingSettings
 * is read from its own transport field, apart from Active.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLJackpotStatus
	{
		private readonly BLBaseGUID active;
		private readonly BLBaseGUID activeWithPendingSettings;
		private readonly BLBaseGUID inactive;

		public BLJackpotStatus( TransportLayer.TJackpotStatus jackpotStatus )
		{
			active = new BLBaseGUID( 0, jackpotStatus.active );
			activeWithPendingSettings = new BLBaseGUID( 0, jackpotStatus.activeWithPendingSettings );
			inactive = new BLBaseGUID( 0, jackpotStatus.inactive );
		}

		public BLBaseGUID Active => active;

		public BLBaseGUID ActiveWithPendingSettings => activeWithPendingSettings;

		public BLBaseGUID Inactive => inactive;
	}
}
