/*
 * Shared base for actions that move selected administrators from one status to another. Subclasses
 * name the from and to statuses. CheckState enables the action when any selected admin is in the
 * from status, and Execute opens the confirmation window.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal abstract class BaseActivateLockAdministratorsAction : MultiSelectionReportAction
	{
		#region protected methods

		protected ServerConstants.BLAdminStatuses GetStatuses(IServer server)
		{
			return SessionDataCache.Instance[server].Constants.AdminStatuses;
		}

		/// <summary>
		/// Should return statuses that allow changing.
		/// </summary>
		protected abstract BLBaseGUID GetFromStatus(IServer server);

		/// <summary>
		/// Should return result status.
		/// </summary>
		protected abstract BLBaseGUID GetToStatus(IServer server);

		#endregion

		#region Overrides of MultiSelectionReportAction

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// Each admin is checked against the from status of its own server; a selected object
			// that is not a BLAdmin makes Cast throw.
			return selectedObjects.Cast<BLAdmin>().Any(admin => admin.Status.Selected.Equals(GetFromStatus(admin.Server)));
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// Only admins already in the from status are passed on, and any others in the
			// selection are dropped.
			var viewModel = new ChangeAdminStatusViewModel(selectedObjects.Cast<BLAdmin>().Where(admin => admin.Status.Selected.Equals(GetFromStatus(server))).ToList(), GetToStatus(server), server);
			var changeAdminStatusWindow = new ChangeAdminStatusWindow(viewModel);
			changeAdminStatusWindow.Show();
		}

		#endregion
	}
}
