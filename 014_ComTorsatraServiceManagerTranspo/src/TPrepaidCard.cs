/*
 * Prepaid card record: card number, activation code, nominal price and status, the creator, owner
 * and activator users, and the creation, assign, activation and expiration dates.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCard : TIdentifiableTransportObject
    {
        public string? activationCode;
        public DateTime? activationDate;
        public TUser? activator;
        public DateTime? assignDate;
        public string? cardNumber;
        public DateTime? creationDate;
        public TUser? creator;
        public DateTime? expirationDate;
        public TMoney? nominalPrice;
        public TUser? owner;
        public TGuid? status;
    }
}
