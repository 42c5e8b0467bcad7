/*
 * Extends the agent-to-agent transfer row with a network name and a link to the referring agent.
 * It also switches the default explorer from the referred agent to the plain AgentLogin column.
 * The network is copied from the transport's agent object during construction, so it stays fixed
 * once the row exists.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
	[ClassVersion("1.8")]
	internal class BLTransfersToAgent : BLTransfersToAgentForAgent
	{
        private readonly string network;

        public BLTransfersToAgent(TAgentToAgentTransfer obj, IServer server)
			: base(obj, server)
		{
            network = obj.agent.network;
		}

        protected BLTransfersToAgent()
        {
        }

        [CommonCategory, DisplayText("Referrer"), ShowLinkButton(false)]
        public AgentExplorerLink AgentLoginLink => new AgentExplorerLink(Agent);

        /// <summary>
        /// Carries the FACES_ADMINS feature key and comes last in GetOrderProperties.
        /// </summary>
        [CommonCategory, DisplayText("Face"), Feature(FeatureKeys.FACES_ADMINS)]
        public string Network => network;

        public override string DefaultExplorer => "AgentLogin";

        public override string[] GetOrderProperties()
		{
			// Replaces the base's AgentLogin entry with AgentLoginLink and appends Network after
			// Comment.
			return new[] { "InitiatorLogin", "Date", "AgentLoginLink", "RefAgentLogin", "TransfersType", "Amount", "Comment", "Network" };
		}
	}
}
