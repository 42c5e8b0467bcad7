/*
 * Drives the administrator create/edit dialog. The private constructor wires this object's Save
 * and ResetPassword methods into a shared AdminBean, and Call fills the bean with session data and
 * permission flags, opens AdminForm and starts one asynchronous load. For Create it fetches the
 * permissions config and builds a new editable admin from it; for Edit it fetches the existing
 * admin by id. Each load completion stores the admin on the bean and reports success through
 * bean.OnLoad, while Save posts the admin's transport and reports through bean.OnSave.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class AdminActionLogic
	{
		private readonly BLBaseGUID adminId;
		private readonly IServer server;
		private readonly AdminBean bean;
		private readonly BLSessionData sessionData;
		private readonly BLConstants constants;

		public AdminActionLogic(IServer server) : this(OperationType.Create, server)
		{
		}

		/// <summary>
		/// Chaining to the private constructor first guarantees bean exists before
		/// OnlyPersonalInfoEditable is set on it.
		/// </summary>
		public AdminActionLogic(BLBaseGUID adminId, bool onlyPersonalInfoEditable, IServer server) : this(OperationType.Edit, server)
		{
			this.adminId = adminId;
			bean.OnlyPersonalInfoEditable = onlyPersonalInfoEditable;
		}

		private AdminActionLogic(OperationType operationType, IServer server)
		{
			this.server = server;
			sessionData = SessionDataCache.Instance[server];
			constants = sessionData.Constants;

			bean = new AdminBean
			{
				OperationType = operationType,
				Save = Save,
				ResetPassword = ResetPassword
			};
		}

		public void Call()
		{
			bean.FacesByDomains = sessionData.FaceConfig.GroupedFacesCollection;

			bean.EnableResetPassword = PermissionsUtils.Check("Reset administrator password", server);

			// adminId is only set by the edit constructor, so self reset is considered only when
			// editing.
			if (adminId != null)
			{
				var id = ServerManager.Instance.GetServer(server.ServerName).Admin.AdminId;
				// Without the general reset right, the reset is still enabled when the edited id
				// equals the id of the admin logged into this server and the self-reset permission
				// is held.
				bean.EnableResetPassword = bean.EnableResetPassword || (PermissionsUtils.Check("Administrator password self reset", server) && adminId.Equals(id));
			}

			bean.FacesEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.FACES_ADMINS), server, null);

			bean.StatusesDictionary = AllDictionaries.Instance.GetDictionary("DYID_ADMIN_STATUS", server);
			bean.AdminStatuses = constants.AdminStatuses;

			// The form is created before the load starts; the completion handlers reach it only
			// through bean.OnLoad, which is skipped when unset.
			var form = new AdminForm(bean);

			switch (bean.OperationType)
			{
				case OperationType.Create:
					SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_ADMIN_PERMISSIONS_CONFIG, server, AdminPermissionsLoadingCompleted);
					break;
				case OperationType.Edit:
					SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_ADMIN_FOR_EDIT, server, new object[] { TLConverter.PrepareGuid(adminId) }, AdminInfoLoadingCompleted);
					break;
			}

			form.Show();
		}

		private void AdminPermissionsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				var permissionsConfig = CollectionUtils.GetFirstElement<BLAdminPermissionsConfig>(eventArgs.Objects);
				bean.Admin = new BLAdminEditable(permissionsConfig);
			}

			// Invoked on failure too, with false, and in that case Admin is left unassigned.
			bean.OnLoad?.Invoke(eventArgs.IsLoaded);
		}

		private void AdminInfoLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				bean.Admin = CollectionUtils.GetFirstElement<BLAdminEditable>(eventArgs.Objects);
			}

			bean.OnLoad?.Invoke(eventArgs.IsLoaded);
		}

		private void ResetPassword()
		{
			var admin = bean.Admin;
			ResetUserPasswordActionLogic.ForAdmin(admin.Guid, admin.LoginName, admin.FullName, server).Call();
		}

		private void Save()
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_ADMIN, server, new object[] { bean.Admin.CreateTransport() }, SavingCompleted);
		}

		private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			// The call's IsLoaded flag is passed on as the save result.
			bean.OnSave?.Invoke(eventArgs.IsLoaded);
		}
	}
}
