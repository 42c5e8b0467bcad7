/*
 * Test-only action that logs out every server ServerManager reports as active, and is disabled
 * when there are none.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Properties;

namespace Com.Torsatra.ServiceManager.ReportsBase.Temporary
{
	public class LogoutFromAllServersAction : SpecialAction
	{
		public override string GetCaption()
		{
			return "Logout from all servers";
		}

		protected override string Permission => "SM_APPLICATION_START";

		public override bool IsTestOnly()
		{
			return true;
		}

		public override ActionState CheckActionState(ActionArgs args)
		{
			// Execute asks for the active servers again, so its list may differ from the one that
			// set this state.
			bool enabled = ServerManager.Instance.GetAllActiveServers()
				.Count > 0;

			return enabled ? ActionState.Normal : ActionState.Disabled;
		}

		protected override void Execute(ActionArgs args)
		{
			// Each server goes through LoginLogoutManager.Logout, which skips servers not
			// authorized or already logging out.
			foreach (var server in ServerManager.Instance.GetAllActiveServers())
			{
				LoginLogoutManager.Instance.Logout(server);
			}
		}
	}
}
