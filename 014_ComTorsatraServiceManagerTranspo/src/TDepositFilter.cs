/*
 * Operation-list filter for deposits. It matches on external and internal ids, payment means and
 * payment systems, statuses, user login, short id and user types, faces, initiators and player
 * attributes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositFilter : TOperationListFilter
    {
        public string externalId;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public TGuid internalId;
        public string paymentMeansNumber;
        public TGuid[] paymentSystemTypes;
        public TPlayerAttributesFilter playerAttributes;
        /// <summary>
        /// A plain int? short id, not the TPlayerShortId wrapper used by the player-oriented
        /// filters.
        /// </summary>
        public int? shortId;
        public TGuid[] statuses;
        public string userLogin;
        public TGuid[] userTypes;
    }
}
