/*
 * Identifiable initiator: a face and a name, plus two TGuid codes for status and type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TInitiator : TIdentifiableTransportObject
    {
        public string face;
        public string name;
        public TGuid status;
        public TGuid type;
    }
}
