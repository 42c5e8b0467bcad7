/*
 * Menu action that starts manual referral of an agent to the selected agent. Execute casts the
 * selection to agent summary info, so any other selection type throws. It then hands that object's
 * agent and server to the referring logic and calls it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
	public class ManualAgentReferringAgentAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Refer agent";
		}

		protected override string Permission => "Refer agent to agent (Agent Explorer)";

		protected override void Execute(BLBase selectedObject)
		{
			var agentSummaryInfo = (BLAgentSummaryInfo)selectedObject;
			var agentReferringAgentActionLogic = new AgentReferringAgentActionLogic(agentSummaryInfo.AgentInfo, agentSummaryInfo.Server);
			agentReferringAgentActionLogic.Call();
		}
	}
}
