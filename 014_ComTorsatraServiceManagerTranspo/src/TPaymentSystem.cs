/*
 * Payment system entry: type GUID and type name, custom name, payment means type, and flags for
 * payee fee, manual deposits and whole amounts.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystem : TIdentifiableTransportObject
    {
        public string? customName;
        public bool getFeeFromPayee;
        public bool manualDepositAllowed;
        public TGuid? paymentMeansType;
        public TGuid? type;
        public string? typeName;
        public bool wholeAmounts;
    }

}
