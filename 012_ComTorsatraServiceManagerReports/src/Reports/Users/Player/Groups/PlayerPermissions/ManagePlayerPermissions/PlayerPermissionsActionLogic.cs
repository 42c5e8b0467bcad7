/*
 * Runs the player permissions editor. Call shows a form bound to a shared PlayerPermissionsBean,
 * then loads permission settings asynchronously, and only once they arrive loads the player group
 * names. The logic fills the bean and raises OnLoad, and the form asks to save through the bean's
 * Save delegate. Save sends every setting back and reports the result to both OnSave callbacks.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions
{
	internal class PlayerPermissionsActionLogic
	{
		/// <summary>
		/// External save callback, raised alongside bean.OnSave with the same result.
		/// </summary>
		public Action<bool> OnSave;

		private readonly IServer server;
		private readonly PlayerPermissionsBean bean;
		private readonly PlayerGroupsRepository playerGroupsRepository;

		public PlayerPermissionsActionLogic(IServer server)
		{
			this.server = server;
			playerGroupsRepository = new PlayerGroupsRepository(server);

			// Binding Save here lets the form request a save without holding the server.
			bean = new PlayerPermissionsBean
			{
				Save = Save
			};
		}

		public void Call(Control owner = null, Action onCancel = null)
		{
			bean.OnCancel = onCancel;
			bean.AllowedDeniedDictionary = AllDictionaries.Instance.GetDictionary("SYNTH_ALLOWED_DENIED", server);

			// The form opens before loading starts and gets its data later through OnLoad.
			var form = new PlayerPermissionsForm(bean);

			if (owner != null)
			{
				form.Show(owner);
			}
			else
			{
				form.Show();
			}

			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_PERMISSIONS, server, typeof(BLPlayerPermissionSetting), LoadPlayerPermissionCompleted);
		}

		/// <summary>
		/// Being async void, nothing can await it, so every exception, including duplicate-key
		/// errors from the dictionaries, goes to MessageHelper.ProcessError.
		/// </summary>
		private async void LoadPlayerPermissionCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.IsLoaded)
				{
					bean.PlayerPermissionSettings = eventArgs.Objects.Cast<BLPlayerPermissionSetting>().ToDictionary(playerPermissionSetting => playerPermissionSetting.Guid);
					PlayerGroupsLoadCompleted(await playerGroupsRepository.GetPlayerGroupNames());
				}
				else
				{
					// Group names are not requested when the settings fail to load.
					bean.OnLoad?.Invoke(false);
				}
			}
			catch (Exception exception)
			{
				MessageHelper.ProcessError(exception);
			}
		}

		private void PlayerGroupsLoadCompleted(DictionaryServiceResult<BLPlayerGroupName> result)
		{
			if (result.IsLoaded)
			{
				var playerGroupNames = result.Objects.ToList();
				// Sorted with BLPlayerGroupName's own ordering before insertion; Add throws on a
				// repeated GUID.
				playerGroupNames.Sort();

				bean.PlayerGroups = new Dictionary<BLBaseGUID, string>();
				foreach (var playerGroupName in playerGroupNames)
				{
					bean.PlayerGroups.Add(playerGroupName.Guid, playerGroupName.Name);
				}
			}

			// Raised whether or not the groups loaded; on failure PlayerGroups keeps its earlier
			// value.
			bean.OnLoad?.Invoke(result.IsLoaded);
		}

		private void Save()
		{
			var transport = new TSetPlayerPermissionsArgs
			{
				settingsList = TLConverter.PrepareBizObjectListToTransportArray<TPlayerPermissionSettings, BLPlayerPermissionSetting>(bean.PlayerPermissionSettings.Values)
			};

			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_PERMISSIONS, server, new object[] { transport }, typeof(BLPlayerPermissionSettingsListItem), SaveCompleted);
		}

		private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			// IsLoaded is taken as the save result.
			var result = eventArgs.IsLoaded;
			OnSave?.Invoke(result);
			bean.OnSave?.Invoke(result);
		}
	}
}
