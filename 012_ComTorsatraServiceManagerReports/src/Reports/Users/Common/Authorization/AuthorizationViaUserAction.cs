/*
 * Server-level action that starts the authorization flow with no user type and no user id. The
 * logic then calls CREATE_TMP_AUTHORIZATION_VIA_USER with no arguments.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
	internal class AuthorizationViaUserAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Authorization via user";
		}
		protected override string Permission
		{
			get
			{
				return "Authorization via user";
			}
		}
		protected override void Execute(IServer server)
		{
			new AuthorizationViaUserActionLogic(server).Call();
		}
	}
}
