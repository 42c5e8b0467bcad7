/*
 * Tree action that logs the selected server out through the shared LoginLogoutManager, shown only
 * when the base state is Normal.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.ReportsBase.Temporary
{
	public class LogoutAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Logout";
		}

		protected override string Permission => "SM_APPLICATION_START";

		public override ActionState CheckActionState(ActionArgs args)
		{
			ActionState actionState = base.CheckActionState(args);
			// Any base state other than Normal, Disabled included, becomes Invisible.
			if (actionState == ActionState.Normal)
			{
				return ActionState.Normal;
			}

			return ActionState.Invisible;
		}

		protected override void Execute(IServer server)
		{
			LoginLogoutManager.Instance.Logout((ServerConnect)server);
		}
	}
}
