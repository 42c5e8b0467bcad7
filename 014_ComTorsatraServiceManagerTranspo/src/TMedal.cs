/*
 * Medal definition: localized names and descriptions, big and small image bytes, a type id, an
 * active flag and an int weight.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMedal : TIdentifiableTransportObject
    {
        public bool active;
        public byte[] bigImageData;
        public TLocalizedString[] descriptions;
        public TGuid medalType;
        public TLocalizedString[] names;
        public byte[] smallImageData;
        public int weight;
    }
}
