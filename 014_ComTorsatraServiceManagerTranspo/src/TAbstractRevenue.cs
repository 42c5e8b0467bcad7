/*
 * Base data record for revenue entries, holding public fields only: three money amounts, the
 * initiating TUser, a link-status TGuid and two nullable dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractRevenue : TIdentifiableTransportObject
    {
        public TUser initiator;
        public TGuid linkStatus;
        public TMoney paidReferredRevenue;
        public DateTime? referringDate;
        public DateTime? regDate;
        public TMoney revenue;
        public TMoney unpaidReferredRevenue;
    }
}
