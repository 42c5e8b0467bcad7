/*
 * Defines the administrator activate action: its caption and required permission are both
 * "Activate administrator", and it moves an administrator from the server's Locked status to its
 * Active status.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class ActivateAdministratorsAction : BaseActivateLockAdministratorsAction
	{
		public override string GetCaption()
		{
			return "Activate administrator";
		}

		protected override string Permission => "Activate administrator";

		protected override BLBaseGUID GetFromStatus(IServer server)
		{
			return GetStatuses(server).Locked;
		}

		protected override BLBaseGUID GetToStatus(IServer server)
		{
			return GetStatuses(server).Active;
		}
	}
}
