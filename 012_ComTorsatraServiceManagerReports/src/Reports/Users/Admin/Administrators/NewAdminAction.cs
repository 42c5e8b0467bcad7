/*
 * Tree action that starts creating an administrator, using the AdminActionLogic constructor that
 * takes only a server, whereas the edit action also passes a GUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class NewAdminAction : ServerTreeAction
	{
		#region Overrides of ServerTreeAction

		public override string GetCaption()
		{
			return "Create new administrator";
		}

		protected override string Permission => "Create new administrator";

		protected override void Execute(IServer server)
		{
			new AdminActionLogic(server).Call();
		}

		#endregion
	}
}
