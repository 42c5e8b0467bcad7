/*
 * Provides the "Add promotion" action on the server tree, run for the chosen server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	internal class CreatePromotionAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Add promotion";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Add promotion");
		}

		protected override void Execute(IServer server)
		{
			// Passing only the server, with no promotion GUID or type, separates this from
			// EditPromotionAction, which passes both.
			new PromotionActionLogic(server).Call(null, null);
		}
	}
}
