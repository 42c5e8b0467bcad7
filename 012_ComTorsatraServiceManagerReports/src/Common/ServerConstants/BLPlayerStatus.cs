/*
 * Converts the six player-status values of a TPlayerStatus transport, ACTIVE through RESTRICTED,
 * into BLBaseGUID properties, each built with 0 as its first argument.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerStatus
    {
        public BLPlayerStatus(TPlayerStatus transport)
        {
            // The assignments do not depend on one another, so their order carries no meaning.
            // Get-only properties can be assigned only here, so the object is read-only once the
            // constructor returns.
            this.Active = new BizLogic.BLBaseGUID(0, transport.ACTIVE);
            this.Deleted = new BizLogic.BLBaseGUID(0, transport.DELETED);
            this.Failed = new BizLogic.BLBaseGUID(0, transport.FAILED);
            this.Locked = new BizLogic.BLBaseGUID(0, transport.LOCKED);
            this.Pending = new BizLogic.BLBaseGUID(0, transport.PENDING);
            this.Restricted = new BizLogic.BLBaseGUID(0, transport.RESTRICTED);
        }

        public BizLogic.BLBaseGUID Active { get; }
        public BizLogic.BLBaseGUID Deleted { get; }
        public BizLogic.BLBaseGUID Failed { get; }
        public BizLogic.BLBaseGUID Locked { get; }
        public BizLogic.BLBaseGUID Pending { get; }
        public BizLogic.BLBaseGUID Restricted { get; }
    }
}
