/*
 * Error entry for one unban, pairing a ban guid with an error guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TUnbanError : TBaseTransportObject {
        public TGuid banGuid;
        public TGuid error;

        public TUnbanError() {
        }

    }
}
