/*
 * Payment means rules: a per-player maximum count, and flags that forbid duplicates or changes.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansLimits : TBaseTransportObject
    {
        public bool forbidDuplicatedPaymentMeans;
        public bool forbidToModifyPaymentMeans;
        public long maxPaymentMeansPerPlayer;
    }

}
