/*
 * Pairs pay-per-acquisition settings with player gross revenue settings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentRevenueSettings : TBaseTransportObject {
        public TPayPerAcquisitionSettings payPerAcquisitionSettings;
        public TPlayerGrossRevenueSettings playerGrossRevenueSettings;

        public TAgentRevenueSettings() {
        }
    }
}
