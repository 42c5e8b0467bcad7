/*
 * Revenue summary row for an agent under a group and subgroup name, with revenue, expense and
 * total amounts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TAgentRevenueSummary : TBaseTransportObject {
        public TAgentInfo agent;
        public TMoney expense;
        public string groupName;
        public TMoney revenue;
        public string subGroupName;
        public TMoney total;

        public TAgentRevenueSummary() {
        }
    }
}
