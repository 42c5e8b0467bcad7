/*
 * Lookup arguments for transaction fees: operation type, payment system and user, each nullable.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetTransactionFeesForEditArgs : TBaseTransportObject
    {
        public TGuid? operationType;
        public TGuid? paymentSystem;
        public TUser? user;
    }
}
