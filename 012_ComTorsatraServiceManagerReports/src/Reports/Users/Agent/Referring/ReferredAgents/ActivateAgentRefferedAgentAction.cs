/*
 * The activating variant of the agent-agent link action: passing true makes the base send the
 * activate status, and this permission guards the action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
    internal class ActivateAgentRefferedAgentAction : AgentRefferedAgentActivityAction
    {
        public ActivateAgentRefferedAgentAction() : base(true)
        {
        }

        protected override string Permission => "Activate agent-agent link (Agent Explorer)";
    }
}
