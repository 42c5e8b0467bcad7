/*
 * Arguments setting a player's verified flag, with the waiting documents to approve.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMarkPlayerFieldAsVerifiedArgs : TBaseTransportObject
    {
        public TGuid player;
        public bool verified;
        public TGuid[] waitingDocsToApprove;
    }
}
