/*
 * Converts the five contest status ids of a TContestStatuses transport object into BLBaseGUID
 * values, held in get-only properties set only by the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ContestStatusIds
    {
        public ContestStatusIds(TContestStatuses transport)
        {
            Active = new BLBaseGUID(0, transport.ACTIVE);
            Completed = new BLBaseGUID(0, transport.COMPLETED);
            Deactivating = new BLBaseGUID(0, transport.DEACTIVATING);
            Paying = new BLBaseGUID(0, transport.PAYING);
            // Each underscore-separated transport name maps to a Pascal case property, for example
            // READY_TO_PAY becomes ReadyToPay.
            ReadyToPay = new BLBaseGUID(0, transport.READY_TO_PAY);
        }

        public BLBaseGUID Active { get; }

        public BLBaseGUID Completed { get; }

        public BLBaseGUID Deactivating { get; }

        public BLBaseGUID Paying { get; }

        public BLBaseGUID ReadyToPay { get; }
    }
}
