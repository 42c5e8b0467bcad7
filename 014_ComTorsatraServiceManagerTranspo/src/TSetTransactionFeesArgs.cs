/*
 * Transaction fee update for an operation type and a payment system, with an optional user and a
 * flag to delete all users' fees.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetTransactionFeesArgs : TBaseTransportObject
    {
        public bool deleteAllUsersFees;
        public TTransactionFee[]? fees;
        public TGuid? operationType;
        public TGuid? paymentSystem;
        public TUser? user;
    }

}
