/*
 * Gathers the inputs for an agent payment request: the agent ids, a comment, an email template
 * Guid and whether to include all sub-agents. CreateTransport turns them into a
 * TAgentPaymentRequest when called.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLAgentPaymentRequest : ITransportable<TAgentPaymentRequest>
    {
        private readonly ICollection<BLBaseGUID> agentIds;
        private readonly string comment;
        private readonly BLBaseGUID emailTemplateGuid;
        private readonly bool includeAllSubAgents;

        public BLAgentPaymentRequest(
            ICollection<BLBaseGUID> agentIds, 
            string comment, 
            BLBaseGUID emailTemplateGuid,
            bool includeAllSubAgents)
        {
            // The collection is kept by reference, so any change the caller makes to it before
            // CreateTransport shows up in the transport.
            this.agentIds = agentIds;
            this.comment = comment;
            this.emailTemplateGuid = emailTemplateGuid;
            this.includeAllSubAgents = includeAllSubAgents;
        }

        public TAgentPaymentRequest CreateTransport()
        {
            // Each call builds a new transport. The ids, comment and template go through
            // TLConverter, while the sub-agent flag is copied as it is.
            return new TAgentPaymentRequest()
                   {
                       agentIds = TLConverter.PrepareGUIDArray(agentIds),
                       comment = TLConverter.PrepareString(comment),
                       emailTemplateGuid = TLConverter.PrepareGuid(emailTemplateGuid),
                       includeAllSubAgents = includeAllSubAgents
                   };
        }
    }
}
