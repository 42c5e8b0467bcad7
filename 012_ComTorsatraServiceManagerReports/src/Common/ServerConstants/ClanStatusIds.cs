/*
 * Wraps the active and deleted clan status ids from a TClanStatuses transport object as BLBaseGUID
 * values fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ClanStatusIds
    {
        public ClanStatusIds(TClanStatuses transport)
        {
            Active = new BLBaseGUID(0, transport.ACTIVE);
            Deleted = new BLBaseGUID(0, transport.DELETED);
        }

        public BLBaseGUID Active { get; }

        public BLBaseGUID Deleted { get; }
    }
}
