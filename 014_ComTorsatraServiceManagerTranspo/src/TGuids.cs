/*
 * Wraps an array of TGuid values as one transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TGuids : TBaseTransportObject {
        public TGuid[] guids;
    }
}
