/*
 * Deactivation form of the agent-to-agent link action: passes false, needs its own permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
	class DeactivateAgentRefferedAgentAction : AgentRefferedAgentActivityAction
	{
		public DeactivateAgentRefferedAgentAction()
			: base(false)
		{
		}

		protected override string Permission => "Deactivate agent-agent link (Agent Explorer)";
	}
}
