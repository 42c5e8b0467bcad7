/*
 * Narrows an operation list to player withdrawals by statuses, cashout id, payment means number,
 * initiators, external and internal ids, and payment system types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerWithdrawalFilter : TOperationListFilter
    {
        public TGuid[] statuses;
        public TGuid cashoutId;
        public string paymentMeansNumber;
        public TInitiatorFilter[] initiators;
        public string externalId;
        public TGuid internalId;
        public TGuid[] paymentSystemTypes;
    }
}
