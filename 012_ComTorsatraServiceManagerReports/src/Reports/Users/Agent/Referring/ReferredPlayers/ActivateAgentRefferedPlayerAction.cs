/*
 * Activation form of the agent-to-player link action: passes true, needs its own permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
	class ActivateAgentRefferedPlayerAction : AgentRefferedPlayerActivityAction
	{
		public ActivateAgentRefferedPlayerAction()
			: base(true)
		{
		}

		protected override string Permission => "Activate agent-player link (Agent Explorer)";
	}
}
