/*
 * Clan joining request: the clan and player it concerns, its status, the request date, and a
 * processor and process date that can be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanJoiningRequest : TIdentifiableTransportObject
    {
        public TGuid clanGuid;
        public string clanName;
        public int clanShortId;
        public TGuid clanStatus;
        public string face;
        public TGuid playerGuid;
        public string playerLogin;
        public System.DateTime? processDate;
        public TInitiator processor;
        public System.DateTime? requestDate;
        public TGuid status;
    }
}
