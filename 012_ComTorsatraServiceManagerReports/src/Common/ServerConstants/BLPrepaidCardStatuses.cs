/*
 * Wraps the six prepaid-card status values of a TPrepaidCardStatuses transport, inactive through
 * utilized_current, as BLBaseGUID instances. The constructor fills readonly fields and each
 * property just returns its field, so the statuses stay as read.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPrepaidCardStatuses
    {
        private readonly BLBaseGUID inactive;
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID canceled;
        private readonly BLBaseGUID expired;
        private readonly BLBaseGUID utilized;
        private readonly BLBaseGUID utilizedCurrent;

        public BLPrepaidCardStatuses(TPrepaidCardStatuses tPrepaidCardStatuses)
        {
            this.inactive = new BLBaseGUID(0, tPrepaidCardStatuses.inactive);
            this.active = new BLBaseGUID(0, tPrepaidCardStatuses.active);
            this.canceled = new BLBaseGUID(0, tPrepaidCardStatuses.canceled);
            this.expired = new BLBaseGUID(0, tPrepaidCardStatuses.expired);
            this.utilized = new BLBaseGUID(0, tPrepaidCardStatuses.utilized);
            // The snake-case transport member utilized_current lands in utilizedCurrent and is
            // read through UtilizedCurrent. It is kept apart from the plain utilized value on the
            // line above.
            this.utilizedCurrent = new BLBaseGUID(0, tPrepaidCardStatuses.utilized_current);
        }

        public BLBaseGUID Inactive { get { return inactive; } }
        public BLBaseGUID Active { get { return active; } }
        public BLBaseGUID Canceled { get { return canceled; } }
        public BLBaseGUID Expired { get { return expired; } }
        public BLBaseGUID Utilized { get { return utilized; } }
        public BLBaseGUID UtilizedCurrent { get { return utilizedCurrent; } }
    }
}
