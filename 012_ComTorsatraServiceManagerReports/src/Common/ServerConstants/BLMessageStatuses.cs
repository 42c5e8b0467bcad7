/*
 * Exposes four message status values from the transport layer, active, canceled, finished and
 * scheduled, as get-only BLBaseGUID properties, each built in the constructor with 0 as its first
 * argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLMessageStatuses
	{
		public BLMessageStatuses( TransportLayer.TMessageStatuses transport )
		{
			Active = new BLBaseGUID( 0, transport.ACTIVE );
			Canceled = new BLBaseGUID( 0, transport.CANCELED );
			Finished = new BLBaseGUID( 0, transport.FINISHED );
			Scheduled = new BLBaseGUID( 0, transport.SCHEDULED );
		}

		public BLBaseGUID Active { get; }

		public BLBaseGUID Canceled { get; }

		public BLBaseGUID Finished { get; }

		public BLBaseGUID Scheduled { get; }
	}
}
