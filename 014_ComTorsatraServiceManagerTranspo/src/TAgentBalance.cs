/*
 * Identifiable record holding an agent balance as a single money amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentBalance : TIdentifiableTransportObject {
        public TMoney balance;

        public TAgentBalance() {
        }
    }
}
