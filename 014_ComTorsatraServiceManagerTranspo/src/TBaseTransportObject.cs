/*
 * Fieldless root class for transport objects, with only a parameterless constructor.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBaseTransportObject {
        
        public TBaseTransportObject() {
        }
    }
}
