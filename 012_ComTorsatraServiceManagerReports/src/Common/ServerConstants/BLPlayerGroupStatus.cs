/*
 * Exposes the active and deleted player group status identifiers from the transport object as
 * get-only BLBaseGUID properties set in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerGroupStatus
    {
        public BLPlayerGroupStatus(TPlayerGroupStatus transport)
        {
            Active = new BLBaseGUID(0, transport.ACTIVE);
            Deleted = new BLBaseGUID(0, transport.DELETED);
        }

        public BLBaseGUID Active { get; }

        public BLBaseGUID Deleted { get; }
    }
}
