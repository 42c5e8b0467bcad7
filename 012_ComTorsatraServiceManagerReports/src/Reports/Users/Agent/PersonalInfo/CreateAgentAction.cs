/*
 * Server-tree action, guarded by the "Create new agent" permission, that opens the create-agent
 * flow for the selected server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
	internal class CreateAgentAction : ServerTreeAction
	{
		public override string GetCaption() => "Create new agent";

		protected override string Permission => "Create new agent";

		protected override void Execute(IServer server)
		{
			// A new logic object is made on each run, so no state carries over between runs.
			new CreateAgentActionLogic(server).Call();
		}
	}
}
