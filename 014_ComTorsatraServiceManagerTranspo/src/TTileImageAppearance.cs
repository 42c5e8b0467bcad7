/*
 * Image bytes for a tag, given per client type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTileImageAppearance : TBaseTransportObject
    {
        public TGuid clientType;
        public byte[] imageData;
        public string tag;
    }
}
