/*
 * One registration: the player, campaign, payment system, IP and browser, an optional date, and a
 * decline reason type with comment.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRegistrationInfoRecord : TIdentifiableTransportObject
    {
        public TCampaign campaign;
        public string declineReasonComment;
        public TGuid declineReasonType;
        public string ipAddress;
        public TGuid paymentSystem;
        public TPlayer player;
        public DateTime? regDate;
        public string userBrowser;
    }
}
