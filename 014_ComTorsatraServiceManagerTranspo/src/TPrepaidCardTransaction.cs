/*
 * Prepaid card transaction entry: card number, nominal, expiration, a non-nullable transaction
 * type, date and reason, and the initiator, activator, owner and target owner users.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardTransaction : TIdentifiableTransportObject
    {
        public TUser? activator;
        public string? cardNumber;
        public DateTime? expirationDate;
        public TUser? initiator;
        public TCurrencyMoney? nominal;
        public TUser? owner;
        public string? reason;
        public TUser? targetOwner;
        public DateTime? transactionDate;
        public TGuid transactionType;
    }
}
