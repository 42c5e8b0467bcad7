/*
 * Wraps the excluded, paid and unpaid contest rank status ids of a TContestRankStatus transport
 * object as BLBaseGUID values set once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ContestRankStatusIds
    {
        public ContestRankStatusIds(TContestRankStatus transport)
        {
            Excluded = new BLBaseGUID(0, transport.EXCLUDED);
            Paid = new BLBaseGUID(0, transport.PAID);
            Unpaid = new BLBaseGUID(0, transport.UNPAID);
        }

        public BLBaseGUID Excluded { get; }

        public BLBaseGUID Paid { get; }

        public BLBaseGUID Unpaid { get; }
    }
}
