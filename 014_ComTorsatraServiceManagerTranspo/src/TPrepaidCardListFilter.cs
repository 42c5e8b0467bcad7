/*
 * Narrows wallet-filtered prepaid cards by card and series numbers, status, creator and creator
 * id, owner and owner ids, activator, and creation, assignment, activation and expiration date
 * ranges.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardListFilter : TWalletsFilter
    {
        public TDateRange activationDate;
        public string activator;
        public TDateRange assignDate;
        public string cardNumber;
        public TDateRange creationDate;
        public string creator;
        public TGuid creatorId;
        public TDateRange expirationDate;
        public string owner;
        public TGuid[] ownerId;
        public string seriesNumber;
        public TGuid[] status;
    }
}
