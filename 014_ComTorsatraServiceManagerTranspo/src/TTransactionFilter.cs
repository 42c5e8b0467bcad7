/*
 * Narrows a period report to transactions by currency, operation type, status, payment system type
 * and means number, external and internal ids, initiators, faces, user login and type, player
 * short id and attributes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionFilter : TRepPeriodFilter
    {
        public TCurrencyCode[] currency;
        public string externalId;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public TGuid internalId;
        public TGuid[] operationType;
        public string paymentMeansNumber;
        public TGuid[] paymentSystemType;
        public TPlayerAttributesFilter playerAttributes;
        public int? shortId;
        public TGuid[] status;
        public string userLogin;
        public TGuid[] userType;
    }
}
