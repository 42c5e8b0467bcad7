/*
 * Caption data identified by a single guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TCaptionData : TBaseTransportObject {
        public TGuid id;
        
        public TCaptionData() {
        }
    }
}
