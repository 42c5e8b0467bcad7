/*
 * List-row form of an initiator; compared with TInitiator it adds fullName and has no status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TInitiatorListItem: TIdentifiableTransportObject
    {
        public string face;
        public string fullName;
        public string name;
        public TGuid type;
    }
}
