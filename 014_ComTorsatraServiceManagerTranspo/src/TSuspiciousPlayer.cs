/*
 * Describes a flagged player with balance, bonus, registration date, status, suspicion ids and a
 * trusted flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPlayer : TIdentifiableTransportObject
    {
        public TMoney balance;
        public TMoney bonus;
        public TPlayer player;
        public DateTime? registrationDate;
        public TGuid status;
        public TGuid[] suspicionsId;
        public bool trusted;
    }
}
