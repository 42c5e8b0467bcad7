/*
 * A read-only campaign record built from its transport object. The constructor copies the name and
 * URL, converts the agent and start date with the converter helpers, and uses the server to
 * resolve the type through a selector looked up by a fixed identifier. The name is also what
 * ToString and the collection item description return, so lists and pickers show the campaign by
 * name.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common
{
    internal class BLAgentCampaign : BLBaseIdentifiableObject<TAgentCampaign>, ICollectionItem
    {
        private readonly string name;
        private readonly string url;
        private readonly BLAgentInfo agent;
        private readonly DateTime startDate;
        private readonly TypesSelector type;

        public BLAgentCampaign(TAgentCampaign transport, IServer server) : base(transport)
        {
            name = transport.name;

            url = transport.url;

            // The server is passed so the converter can build the agent info from the transport.
            agent = TLConverter.GetAgentInfo(transport.agent, server);

            startDate = TLConverterBase.GetDateTime(transport.startDate);

            type = TLConverter.GetTypesSelector("DYID_AGENT_CAMPAIGN_PROGRAMM", server,
                transport.type);
        }

        public string Name => name;

        public string Url => url;

        public BLAgentInfo Agent => agent;

        public DateTime StartDate => startDate;

        public TypesSelector Type => type;

        public override string ToString()
        {
            return name;
        }

        string ICollectionItem.GetDescription()
        {
            return name;
        }
    }
}
