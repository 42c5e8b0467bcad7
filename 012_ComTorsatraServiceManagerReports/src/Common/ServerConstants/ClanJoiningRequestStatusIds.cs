/*
 * Wraps the approved, declined and pending clan joining request status ids of a
 * TClanJoiningRequestStatuses transport object as BLBaseGUID values that cannot change after the
 * constructor runs.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ClanJoiningRequestStatusIds
    {
        public ClanJoiningRequestStatusIds(TClanJoiningRequestStatuses transport)
        {
            Approved = new BLBaseGUID(0, transport.APPROVED);
            Declined = new BLBaseGUID(0, transport.DECLINED);
            Pending = new BLBaseGUID(0, transport.PENDING);
        }

        public BLBaseGUID Approved { get; }

        public BLBaseGUID Declined { get; }

        public BLBaseGUID Pending { get; }
    }
}
