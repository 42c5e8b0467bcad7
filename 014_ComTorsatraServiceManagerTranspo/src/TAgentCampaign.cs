/*
 * Agent campaign: owning agent, name, type guid, url and a start date that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentCampaign : TIdentifiableTransportObject {
        public TAgentInfo agent;
        public string name;
        public System.Nullable<System.DateTime> startDate;
        public TGuid type;
        public string url;

        public TAgentCampaign() {
        }
    }
}
