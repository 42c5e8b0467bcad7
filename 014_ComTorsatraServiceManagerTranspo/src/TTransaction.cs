/*
 * Describes one payment transaction: the initiating and affected users, operation type, status and
 * ordered amount in a currency. It also holds the payment system and payment means, internal and
 * external ids and dates, elapsed time, and first-deposit and fraud-deposit flags.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransaction : TIdentifiableTransportObject
    {
        public string comment;
        public DateTime? date;
        public string depositDetails;
        public long elapsedTime;
        public DateTime? externalDate;
        public string externalId;
        public string externalId2;
        public bool firstDeposit;
        public bool fraudDeposit;
        public TUser initiator;
        public TGuid internalId;
        public TGuid operationType;
        public TCurrencyMoney orderAmount;
        public TGuid paymentMeansGuid;
        public string paymentMeansNumber;
        public TGuid paymentSystemType;
        public TGuid status;
        public TUser user;
        public string userFace;
    }
}
