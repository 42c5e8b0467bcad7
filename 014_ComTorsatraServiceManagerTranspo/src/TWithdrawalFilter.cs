/*
 * Narrows an operation list to withdrawals by cashout id, external and internal ids, statuses,
 * payment system types and means number, initiators, faces, user login and types, player short id
 * and attributes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWithdrawalFilter : TOperationListFilter
    {
        public TGuid cashoutId;
        public string externalId;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public TGuid internalId;
        public string paymentMeansNumber;
        public TGuid[] paymentSystemTypes;
        public TPlayerAttributesFilter playerAttributes;
        public int? shortId;
        public TGuid[] statuses;
        public string userLogin;
        public TGuid[] userTypes;
    }
}
