/*
 * Base for identifiable transport types, adding a guid and an integer objState.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TIdentifiableTransportObject : TBaseTransportObject {
        public TGuid guid;
        public int objState;
    }
}
