/*
 * View model for the confirmation dialog that sets one status on a list of administrators. The
 * constructor picks the caption and button text by comparing the target status with the server's
 * Active and Locked statuses. Save sends all admin GUIDs, the status and the user's comment in one
 * SET_ADMIN_STATUS call, then reports whether the result loaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class ChangeAdminStatusViewModel : AsyncSaveViewModel
	{
		#region Constructors

		public ChangeAdminStatusViewModel()
		{
		}

		public ChangeAdminStatusViewModel(IReadOnlyList<BLAdmin> admins, BLBaseGUID status, IServer server)
		{
			this.admins = admins;
			this.status = status;
			this.server = server;
			AdminCount = admins.Count;
			// The list must hold at least one admin, since First throws on an empty list.
			AdminLogin = admins.First().LoginName;
			var statuses = SessionDataCache.Instance[server].Constants.AdminStatuses;
			if (statuses.Active.Equals(status))
			{
				Caption = SingleAdmin ? "Unlock administrator" : "Unlock administrators";
				SaveButtonText = "Unlock";
				// Returning here skips the Locked check; a status that matches neither leaves
				// Caption and SaveButtonText null.
				return;
			}

			if (statuses.Locked.Equals(status))
			{
				Caption = SingleAdmin ? "Lock administrator" : "Lock administrators";
				SaveButtonText = "Lock";
			}
		}

		#endregion

		#region Public properties

		public string Caption { get; set; }
		public bool SingleAdmin => AdminCount == 1;
		public int AdminCount { get; set; }
		public string AdminLogin { get; set; }
		public string Comment { get; set; }
		public string SaveButtonText { get; set; }

		#endregion

		#region Overrides of AsyncSaveViewModel

		protected override async Task Save()
		{
			var ids = admins.Select(admin => admin.Guid).ToList();
			OnSave((await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_ADMIN_STATUS, server, TLConverter.PrepareGuidArray(ids), status, Comment)).IsLoaded);
		}

		#endregion

		#region Private members

		private readonly IServer server;
		private readonly IReadOnlyList<BLAdmin> admins;
		private readonly BLBaseGUID status;

		#endregion
	}
}
