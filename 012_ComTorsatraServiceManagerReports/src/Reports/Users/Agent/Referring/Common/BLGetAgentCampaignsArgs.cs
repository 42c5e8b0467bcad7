/*
 * Request arguments for loading one agent's campaigns, limited to the given campaign type GUIDs.
 * CreateTransport converts both into the transport form that the repository sends.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common
{
    internal class BLGetAgentCampaignsArgs : ITransportable<TGetAgentCampaignsArgs>
    {
        private readonly BLBaseGUID agentGuid;
        private readonly ICollection<BLBaseGUID> campaignTypes;

        public BLGetAgentCampaignsArgs(BLBaseGUID agentGuid, ICollection<BLBaseGUID> campaignTypes)
        {
            this.agentGuid = new BLBaseGUID(agentGuid);
            // The collection is kept by reference, so changes the caller makes before
            // CreateTransport runs appear in the request.
            this.campaignTypes = campaignTypes;
        }

        public TGetAgentCampaignsArgs CreateTransport()
        {
            return new TGetAgentCampaignsArgs
            {
                agentGuid = TLConverter.PrepareGuid(agentGuid),
                campaignTypes = TLConverter.PrepareGUIDArray(campaignTypes)
            };
        }
    }
}
