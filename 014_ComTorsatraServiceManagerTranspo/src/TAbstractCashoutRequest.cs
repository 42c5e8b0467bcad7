/*
 * Shared fields of a cashout request, extended by TAgentCashoutRequest: the amount alongside paid,
 * pending and canceled amounts, the payment system and payment means by guid, name, number and
 * type, admin and user comments, the initiator, details and the cashout and player registration
 * dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAbstractCashoutRequest : TIdentifiableTransportObject {
        public bool admin;
        public string adminComment;
        public TMoney amount;
        public TMoney canceledAmount;
        public string commentToUser;
        public System.Nullable<System.DateTime> dateCashout;
        public TXmlValidString details;
        public bool hasStoredPaymentMeans;
        public TInitiator initiator;
        public TMoney paidAmount;
        public TGuid paymentMeans;
        public string paymentMeansNumber;
        /// <summary>
        /// Nullable, so the payment means type can be absent instead of defaulting to zero;
        /// paymentSystemType works the same way.
        /// </summary>
        public System.Nullable<int> paymentMeansType;
        public TGuid paymentSystem;
        public string paymentSystemName;
        public System.Nullable<int> paymentSystemType;
        public TMoney pendingAmount;
        public System.Nullable<System.DateTime> playerRegDate;
        public TGuid status;
        public string userComment;
        public string userCommentPrefix;

        public TAbstractCashoutRequest() {
        }
    }
}
