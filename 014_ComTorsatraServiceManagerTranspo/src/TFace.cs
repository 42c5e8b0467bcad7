/*
 * Face record with name, site name, domain and default face wallet guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TFace : TBaseTransportObject {
        public TGuid defaultFaceWallet;
        public string domain;
        public string name;
        public string siteName;
        
        public TFace() {
        }
    }
}
