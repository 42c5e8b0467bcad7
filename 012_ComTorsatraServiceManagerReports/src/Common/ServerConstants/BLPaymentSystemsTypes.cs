/*
 * Wraps the transport's CASH and PREPAID_CARD payment system identifiers as get-only BLBaseGUID
 * properties assigned once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPaymentSystemsTypes
    {
        public BLPaymentSystemsTypes(TPaymentSystems paySystemp)
        {
            Cash = new BLBaseGUID(0, paySystemp.CASH);
            PrepaidCard = new BLBaseGUID(0, paySystemp.PREPAID_CARD);
        }

        public BLBaseGUID Cash { get; }

        public BLBaseGUID PrepaidCard { get; }
    }
}
