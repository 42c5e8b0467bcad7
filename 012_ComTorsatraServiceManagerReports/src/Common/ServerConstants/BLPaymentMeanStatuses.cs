/*
 * Maps the same four TPaymentMeanStatus fields that BLPaymentMeanStatus uses (active, deleted,
 * failed and inactive) into get-only BLBaseGUID properties set once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPaymentMeanStatuses
    {
        public BLPaymentMeanStatuses(TPaymentMeanStatus transport)
        {
            Active = new BLBaseGUID(0, transport.active);
            Deleted = new BLBaseGUID(0, transport.deleted);
            Failed = new BLBaseGUID(0, transport.failed);
            Inactive = new BLBaseGUID(0, transport.inactive);
        }
        public BLBaseGUID Active { get; }

        public BLBaseGUID Deleted { get; }

        public BLBaseGUID Failed { get; }

        public BLBaseGUID Inactive { get; }
    }
}
