/*
 * Short remote system entry: name, face and integration type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteSystemItem : TIdentifiableTransportObject
    {
        public string face;
        public TGuid integrationType;
        public string name;
    }
}
