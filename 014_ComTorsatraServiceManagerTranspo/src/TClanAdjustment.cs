/*
 * Record of one clan balance adjustment: amount, comment, initiator and a nullable creation date,
 * with the clan's guid, name and face stored alongside.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanAdjustment : TIdentifiableTransportObject
    {
        public TMoney amount;
        public string clanFace;
        public TGuid clanGuid;
        public string clanName;
        public string comment;
        public System.DateTime? creationDate;
        public TInitiator initiator;
    }
}
