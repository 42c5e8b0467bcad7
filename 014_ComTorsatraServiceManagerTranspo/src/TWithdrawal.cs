/*
 * Describes one withdrawal: the cashout id, the user and initiator, and the ordered amount and
 * player fee in a currency. It also holds the charged amount and charged fee as wallet money, the
 * payment system and means, start and finish dates, status, ids, a comment and a comment to the
 * user.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWithdrawal : TIdentifiableTransportObject
    {
        public TGuid cashoutId;
        public TMoney chargedAmount;
        public TMoney chargedPlayerFee;
        public string comment;
        public string commentToUser;
        public string externalId;
        public DateTime? finishDate;
        public TUser initiator;
        public TGuid internalId;
        public TCurrencyMoney orderAmount;
        public TCurrencyMoney orderPlayerFee;
        public TGuid paymentMeansGuid;
        public string paymentMeansNumber;
        public TGuid paymentSystemType;
        public DateTime? startDate;
        public TGuid status;
        public TUser user;
        public string withdrawalDetails;
    }
}
