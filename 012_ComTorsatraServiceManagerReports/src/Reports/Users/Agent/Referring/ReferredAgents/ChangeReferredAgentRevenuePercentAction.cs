/*
 * Reuses the agent revenue percent change action, gated by a separate referred-agent permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
	class ChangeReferredAgentRevenuePercentAction : ChangeAgentRevenuePercentAction
	{
		protected override string Permission => "Change referred agent percent (Agent Explorer)";
	}
}
