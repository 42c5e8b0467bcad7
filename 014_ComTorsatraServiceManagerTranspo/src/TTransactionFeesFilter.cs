/*
 * Narrows fee queries by currencies, operation types, payment system types and player guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionFeesFilter : TBaseTransportObject
    {
        public TCurrencyCode[] currencies;
        public TGuid[] operationTypes;
        public TGuid[] paymentSystemTypes;
        public TGuid[] playerGuids;
    }
}
