/*
 * Operation-list filter for one player's deposits by external and internal ids, payment means,
 * payment systems, statuses and initiators.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDepositFilter : TOperationListFilter
    {
        public string externalId;
        public TInitiatorFilter[] initiators;
        public TGuid internalId;
        public string paymentMeansNumber;
        public TGuid[] paymentSystemTypes;
        public TGuid[] statuses;
    }
}
