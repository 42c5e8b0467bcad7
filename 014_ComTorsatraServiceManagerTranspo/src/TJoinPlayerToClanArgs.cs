/*
 * Arguments to join a player to a clan in a given role, with a doNotForceApprove flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJoinPlayerToClanArgs : TBaseTransportObject
    {
        public TGuid clanGuid;
        public bool doNotForceApprove;
        public TGuid playerGuid;
        public TGuid role;
    }
}
