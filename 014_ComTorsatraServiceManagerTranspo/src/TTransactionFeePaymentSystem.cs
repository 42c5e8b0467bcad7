/*
 * Payment system entry that lists the currencies and operation types tied to it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionFeePaymentSystem : TIdentifiableTransportObject
    {
        public TCurrencyCode[] currencies;
        public TGuid[] operationTypes;
    }
}
