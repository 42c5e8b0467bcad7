/*
 * A money transfer between two players, with sender and recipient info, the initiating user, type
 * and status ids, and optional creation and finalization dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerToPlayerTransfer : TIdentifiableTransportObject
    {
        public TMoney amount;
        public DateTime? date;
        public string description;
        public DateTime? finalizationDate;
        public TUser initiator;
        public TPublicPlayerInfo recipient;
        public TPublicPlayerInfo sender;
        public TGuid status;
        public TGuid type;
    }
}
