/*
 * Holds four manual payment processing statuses that Init, not the constructor, fills from the
 * transport layer.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLManualPaymentOperationProcessingStatuses
	{
		private BLBaseGUID any;
		private BLBaseGUID deleted;
		private BLBaseGUID processed;
		private BLBaseGUID unprocessed;

		/// <summary>
		/// Call this before reading any property; until then each property returns its field's
		/// default. Any alone is built with -1 instead of 0.
		/// </summary>
		public void Init( TransportLayer.TManualPaymentOperationProcessingStatuses statuses )
		{
			any = new BLBaseGUID( -1, statuses.any );
			deleted = new BLBaseGUID( 0, statuses.deleted );
			processed = new BLBaseGUID( 0, statuses.processed );
			unprocessed = new BLBaseGUID( 0, statuses.unprocessed );
		}

		public BLBaseGUID Any => any;

		public BLBaseGUID Deleted => deleted;

		public BLBaseGUID Processed => processed;

		public BLBaseGUID Unprocessed => unprocessed;
	}
}
