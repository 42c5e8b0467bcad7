/*
 * Pairs an identifiable object with the raw bytes of one image.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarContent : TIdentifiableTransportObject
    {
        public byte[] image;
    }
}
