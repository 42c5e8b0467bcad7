/*
 * Wraps the four promotion usage status codes from a TPromoUsageStatuses transport object as
 * BLBaseGUID values exposed through read-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromoUsageStatuses
    {
        /// <summary>
        /// Reads FAILED, NEED_APPROVAL, PENDING and SUCCESSFUL once each, and a null argument
        /// throws on the first read.
        /// </summary>
        public BLPromoUsageStatuses(TPromoUsageStatuses promoUsageStatuses)
        {
            failed = new BLBaseGUID(0, promoUsageStatuses.FAILED);
            need_approval = new BLBaseGUID(0, promoUsageStatuses.NEED_APPROVAL);
            pending = new BLBaseGUID(0, promoUsageStatuses.PENDING);
            successful = new BLBaseGUID(0, promoUsageStatuses.SUCCESSFUL);
        }

        /// <summary>
        /// The readonly backing fields are set only in the constructor, so the statuses cannot
        /// change after construction.
        /// </summary>
        private readonly BLBaseGUID failed;

        public BLBaseGUID Failed
        {
            get { return failed; }
        }

        /// <summary>
        /// This snake_case field backs the NeedApproval property.
        /// </summary>
        private readonly BLBaseGUID need_approval;

        public BLBaseGUID NeedApproval
        {
            get { return need_approval; }
        }

        private readonly BLBaseGUID pending;

        public BLBaseGUID Pending
        {
            get { return pending; }
        }

        private readonly BLBaseGUID successful;

        public BLBaseGUID Successful
        {
            get { return successful; }
        }
    }
}
