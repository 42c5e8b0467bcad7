/*
 * Wraps one agent balance adjustment from the server for display in a report row. The base reads
 * the shared adjustment fields from the transport. This class adds the face string and the agent,
 * converted through TLConverter and shown as a link button. ContextId exposes the agent's Guid
 * through INewContextObject.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    [ClassVersion("1.3")]
    internal class BLAgentBalanceAdjustment : BLBaseAdjustment, INewContextObject
    {
        private readonly string face;
        private readonly BLAgentInfo agentInfo;

        protected BLAgentBalanceAdjustment(TAgentAdjustment adjustment, IServer server) : base(adjustment, server)
        {
            // Converted once here; both Agent and ContextId read from this value.
            agentInfo = TLConverter.GetAgentInfo(adjustment.agent, server);

            face = adjustment.face;
        }

        protected BLAgentBalanceAdjustment()
        {
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face => face;

        [CommonCategory]
        [DisplayText("Agent")]
        [ShowLinkButton]
        public AgentExplorerLink Agent => agentInfo == null ? null : new AgentExplorerLink(agentInfo);

        /// <summary>
        /// Reads agentInfo without a null check, so the adjustment must have been built with an
        /// agent.
        /// </summary>
        public BLGUID ContextId => agentInfo.Guid;

        public override string GetCaption()
        {
            return "Balance Adjustment";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Face),
                nameof(Date),
                nameof(Initiator),
                nameof(Agent),
                nameof(Amount),
                nameof(Comment)
            };
        }
    }
}
