/*
 * Carries image data as a raw byte array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TImageContent : TBaseTransportObject {
        public byte[] image;
        
        public TImageContent() {
        }
    }
}
