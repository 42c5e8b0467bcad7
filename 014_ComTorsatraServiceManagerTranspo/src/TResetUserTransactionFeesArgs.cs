/*
 * Reset request for a user's transaction fees, by operation type and payment system.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TResetUserTransactionFeesArgs : TBaseTransportObject
    {
        public TGuid? operationType;
        public TGuid? paymentSystem;
        public TUser? user;
    }

}
