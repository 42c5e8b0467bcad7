/*
 * Maps the seven promo-bonus status values of a TPromoBonusStatuses transport, ACTIVE through
 * WAITING, onto get-only BLBaseGUID properties, each built with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromoBonusStatuses
    {
        public BLPromoBonusStatuses(TPromoBonusStatuses statuses)
        {
            // These statuses differ from the BLPromoBonusHistoryType values. ACTIVE and WAITING
            // appear only here, while ACTIVATED, CREATED and PART_RELEASED appear only there, so
            // one set cannot stand in for the other.
            this.Active = new BizLogic.BLBaseGUID(0, statuses.ACTIVE);
            this.Canceled = new BizLogic.BLBaseGUID(0, statuses.CANCELED);
            this.Failed = new BizLogic.BLBaseGUID(0, statuses.FAILED);
            this.Fraud = new BizLogic.BLBaseGUID(0, statuses.FRAUD);
            this.Queued = new BizLogic.BLBaseGUID(0, statuses.QUEUED);
            this.Released = new BizLogic.BLBaseGUID(0, statuses.RELEASED);
            this.Waiting = new BizLogic.BLBaseGUID(0, statuses.WAITING);
        }

        public BizLogic.BLBaseGUID Active { get; }
        public BizLogic.BLBaseGUID Canceled { get; }
        public BizLogic.BLBaseGUID Failed { get; }
        public BizLogic.BLBaseGUID Fraud { get; }
        public BizLogic.BLBaseGUID Queued { get; }
        public BizLogic.BLBaseGUID Released { get; }
        public BizLogic.BLBaseGUID Waiting { get; }
    }
}
