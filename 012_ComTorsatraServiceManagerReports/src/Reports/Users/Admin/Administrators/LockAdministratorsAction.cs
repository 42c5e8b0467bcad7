/*
 * Lock action that takes selected administrators from the Active status to Locked, guarded by the
 * "Lock administrator" permission; the base class filters the selection and opens the dialog.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class LockAdministratorsAction : BaseActivateLockAdministratorsAction
	{
		#region Overrides of MultiSelectionReportAction

		public override string GetCaption()
		{
			return "Lock administrator";
		}

		protected override string Permission => "Lock administrator";

		#endregion

		#region Overrides of BaseActivateLockAdministratorsAction

		protected override BLBaseGUID GetFromStatus(IServer server)
		{
			return GetStatuses(server).Active;
		}

		protected override BLBaseGUID GetToStatus(IServer server)
		{
			return GetStatuses(server).Locked;
		}

		#endregion
	}
}
