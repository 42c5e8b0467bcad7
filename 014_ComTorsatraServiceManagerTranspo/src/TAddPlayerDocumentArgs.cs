/*
 * Holds the arguments for adding a document to a player: raw content bytes, a name, player and
 * type ids, and two flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAddPlayerDocumentArgs : TBaseTransportObject
    {
        public byte[] content;
        public bool markDocumentAsApproved;
        public bool markPlayerFieldAsVerified;
        public string name;
        public TGuid player;
        public TGuid type;
    }
}
