/*
 * Narrows wallet-filtered prepaid card transactions by card number, initiator and owner account
 * masks, owner guids, transaction types and a date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardTransactionListFilter : TWalletsFilter
    {
        public string cardNumber;
        public string initiatorAccountMask;
        public string ownerAccountMask;
        public TGuid[] ownerGuid;
        public TDateRange transactionDate;
        public TGuid[] types;
    }
}
