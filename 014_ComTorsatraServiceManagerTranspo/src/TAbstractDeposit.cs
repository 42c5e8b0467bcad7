/*
 * Shared fields of a deposit record: a currency amount with wallet amount and wallet withdrawal,
 * external and internal ids, status and transaction type guids, a fraud flag, the initiating user,
 * card number, comment, details, a linked cashout guid and any promo usages.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAbstractDeposit : TIdentifiableTransportObject {
        public TGuid cashoutId;
        public string ccNum;
        public string comment;
        public TCurrencyMoney currencyAmount;
        public System.Nullable<System.DateTime> date;
        public string depositDetails;
        public string externalId;
        public bool fraud;
        public TUser initiator;
        public TGuid internalId;
        public TPromoUsageGuidAndType[] promoUsages;
        public TGuid status;
        public TGuid transType;
        public TMoney walletAmount;
        public TMoney walletWithdrawal;

        public TAbstractDeposit() {
        }
    }
}
