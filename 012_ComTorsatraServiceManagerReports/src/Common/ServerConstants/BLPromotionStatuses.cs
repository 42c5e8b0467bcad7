/*
 * Exposes the active, inactive and closed promotion status codes from a TPromotionStatuses
 * transport object as read-only BLBaseGUID values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionStatuses
    {
        /// <summary>
        /// The transport members here are lowercase (active, inactive, closed), and each is wrapped
        /// once with 0 as the first BLBaseGUID argument. A null argument throws on the first read.
        /// </summary>
        public BLPromotionStatuses(TPromotionStatuses statuses)
        {
            active = new BLBaseGUID(0, statuses.active);
            inactive = new BLBaseGUID(0, statuses.inactive);
            closed = new BLBaseGUID(0, statuses.closed);
        }

        private readonly BLBaseGUID active;

        public BLBaseGUID Active
        {
            get { return active; }
        }

        private readonly BLBaseGUID inactive;

        public BLBaseGUID Inactive
        {
            get { return inactive; }
        }

        private readonly BLBaseGUID closed;

        public BLBaseGUID Closed
        {
            get { return closed; }
        }
    }
}
