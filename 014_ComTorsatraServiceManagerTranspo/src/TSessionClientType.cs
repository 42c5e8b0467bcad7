/*
 * Session client type with its own guid, a category guid and a name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TSessionClientType : TBaseTransportObject {
        public TGuid categoryId;
        public TGuid id;
        public string name;

        public TSessionClientType() {
        }
    }
}
