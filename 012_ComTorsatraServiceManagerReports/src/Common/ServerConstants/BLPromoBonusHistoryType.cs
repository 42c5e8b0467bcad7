/*
 * Converts the eight promo-bonus history values of a TPromoBonusHistoryType transport, ACTIVATED
 * through RELEASED, into BLBaseGUID instances. The constructor stores each one in a readonly field
 * and a property returns it, so the set is fixed once built.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromoBonusHistoryType
    {
        private readonly BLBaseGUID activated;
        private readonly BLBaseGUID canceled;
        private readonly BLBaseGUID created;
        private readonly BLBaseGUID failed;
        private readonly BLBaseGUID fraud;
        private readonly BLBaseGUID part_released;
        private readonly BLBaseGUID queued;
        private readonly BLBaseGUID released;
        /// <summary>
        /// A null transport throws NullReferenceException at the first member read, before any
        /// field is set.
        /// </summary>
        public BLPromoBonusHistoryType(TPromoBonusHistoryType transport)
        {
            this.activated = new BLBaseGUID(0, transport.ACTIVATED);
            this.canceled = new BLBaseGUID(0, transport.CANCELED);
            this.created = new BLBaseGUID(0, transport.CREATED);
            this.failed = new BLBaseGUID(0, transport.FAILED);
            this.fraud = new BLBaseGUID(0, transport.FRAUD);
            // PART_RELEASED goes into the part_released field, which the PartReleased property
            // returns. It is a value of its own, separate from RELEASED below.
            this.part_released = new BLBaseGUID(0, transport.PART_RELEASED);
            this.queued = new BLBaseGUID(0, transport.QUEUED);
            this.released = new BLBaseGUID(0, transport.RELEASED);
        }

        public BLBaseGUID Activated { get { return activated; } }
        public BLBaseGUID Canceled { get { return canceled; } }
        public BLBaseGUID Created { get { return created; } }
        public BLBaseGUID Failed { get { return failed; } }
        public BLBaseGUID Fraud { get { return fraud; } }
        public BLBaseGUID PartReleased { get { return part_released; } }
        public BLBaseGUID Queued { get { return queued; } }
        public BLBaseGUID Released { get { return released; } }
    }
}
