/*
 * Tree action that logs in the selected server: it runs the update check for that server, then
 * starts login through the shared LoginLogoutManager. After the base execution it refreshes the
 * controller's selected object, and it hides itself once the current server is authorized.
 */
using Com.Torsatra.ServiceManager.AutoUpdater;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.ReportsBase.Temporary
{
	public class LoginAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Login";
		}

		protected override string Permission => "SM_APPLICATION_START";

		protected override void Execute(IServer server)
		{
			var serverConnect = (ServerConnect)server;

			AutoUpdateManager.Instance.Check(serverConnect);

			var loginManager = LoginLogoutManager.Instance;

			loginManager.Login(serverConnect);
		}

		protected override void Execute(IController controller)
		{
			base.Execute(controller);

			controller.RefreshSelectedObject();
		}

		public override ActionState CheckActionState(ActionArgs args)
		{
			ActionState actionState = args.Controller.CurrentServer.IsAuthorized ? ActionState.Invisible : ActionState.Normal;
			return actionState;
		}
	}
}
