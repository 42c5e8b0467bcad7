/*
 * Extends TBaseFilter to select agents by guid, with a flag for including all sub-agents, a
 * comment and an email template guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentPaymentRequest : TBaseFilter {
        public TGuid[] agentIds;
        public string comment;
        public TGuid emailTemplateGuid;
        public bool includeAllSubAgents;

        public TAgentPaymentRequest() {
        }
    }
}
