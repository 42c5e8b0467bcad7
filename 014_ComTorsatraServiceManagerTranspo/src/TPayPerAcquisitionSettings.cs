/*
 * Pay-per-acquisition settings: a percent and the player group guids it is allowed for.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TPayPerAcquisitionSettings : TBaseTransportObject {
        public TGuid[] allowedPlayerGroups;
        public TDecimal percent;

        public TPayPerAcquisitionSettings() {
        }
    }
}
