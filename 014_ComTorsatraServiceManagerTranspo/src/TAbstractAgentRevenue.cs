/*
 * Extends TAbstractRevenue with a balance amount and an agent campaign reference.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAbstractAgentRevenue : TAbstractRevenue {
        public TMoney balance;
        public TAgentCampaign campaign;

        public TAbstractAgentRevenue() {
        }
    }
}
