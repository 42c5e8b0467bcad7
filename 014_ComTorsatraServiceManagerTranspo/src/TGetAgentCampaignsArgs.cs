/*
 * Arguments naming one agent guid and the campaign type guids for a campaigns query.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TGetAgentCampaignsArgs : TBaseTransportObject {
        public TGuid agentGuid;
        public TGuid[] campaignTypes;

        public TGetAgentCampaignsArgs() {
        }
    }
}
