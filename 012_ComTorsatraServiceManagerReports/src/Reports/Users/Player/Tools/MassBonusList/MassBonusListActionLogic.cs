/*
 * Runs the mass bonus dialog by sharing one MassBonusListBean between this logic and the form. The
 * constructor wires the bean's Save delegate, limits the offered bonus setting types, and
 * subscribes AfterLoad to the settings loader. Call then sets the permission and feature flags,
 * shows the form and starts loading. When loading ends, AfterLoad fetches email templates only if
 * both flags hold, and fills the template view model on the UI dispatcher. Save sends the filter
 * and the converted settings in one asynchronous server call and reports the outcome through the
 * bean's OnSave. Call must run before AfterLoad, because Call creates the template repository.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
	class MassBonusListActionLogic
	{
		private readonly IServer server;
		private readonly MassBonusListBean bean;
		private readonly SingleBonusSettingsActionLogic actionLogic;
		private readonly BLBonusListFilter bonusListFilter;

		private readonly BLBaseGUID massEmailTemplateType;
		/// <summary>
		/// Stays null until Call assigns it; LoadTemplates dereferences it.
		/// </summary>
		private EmailTemplateRepository emailTemplateRepository;

		public MassBonusListActionLogic(BLBonusListFilter bonusListFilter, IServer server)
		{
			this.server = server;

            BLConstants constants = SessionDataCache.Instance[server].Constants;
            massEmailTemplateType = constants.EmailTemplateTypes.MassPlayer;

			// Save is handed to the form through the bean; the form invokes it from its save
			// button.
			bean = new MassBonusListBean()
				{
					Save = Save,
				};

            BLBonusSettingTypes bonusSettingTypes = constants.BonusSettingTypes;
			// Only these eight setting types are offered to the settings loader, so the dialog can
			// build no other kind.
			List<BLBaseGUID> bonusSettingTypeGuids = new List<BLBaseGUID>()
				{
                    bonusSettingTypes.FlatAmount,
                    bonusSettingTypes.TicketToSettings,
                    bonusSettingTypes.TicketToTournament,
                    bonusSettingTypes.UpgradeCpLevel,
                    bonusSettingTypes.OfflinePrize,
                    bonusSettingTypes.IncludeToGroup,
                    bonusSettingTypes.ExcludeFromGroup,
                    bonusSettingTypes.RandomPrize,
				};

			this.bonusListFilter = bonusListFilter;

			actionLogic = new SingleBonusSettingsActionLogic(bean, bonusSettingTypeGuids, server);
			// Subscribed here, before Call starts actionLogic, so the completion of the first load
			// reaches AfterLoad.
			actionLogic.AfterLoadData += AfterLoad;
            MessageTemplateNavigationService navigationService = new MessageTemplateNavigationService(massEmailTemplateType, server);
            bean.MessageTemplatesViewModel = new MessageTemplatesViewModel(navigationService);
		}

		public void Call()
		{
			this.emailTemplateRepository = new EmailTemplateRepository(server);

			// TemplateEnabled and EmailNotificationEnabled are set before the form is built,
			// because the form's Load handler reads EmailNotificationEnabled.
			this.bean.TemplateEnabled = PermissionsUtils.Check("Mass bonus list", server);
			this.bean.EmailNotificationEnabled = FeatureManager.Instance.HasFeature(new BaseUI.Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null);

			MassBonusListForm form = new MassBonusListForm(bean);

			form.Show();

			// Loading starts after Show; the form keeps its groups disabled until OnLoad and
			// OnTemplatesLoading report success.
			actionLogic.Call(null);
		}

		private void AfterLoad(bool isLoaded)
		{
            // If either flag is false, OnTemplatesLoading never fires and the template group stays
            // disabled.
            if (bean.TemplateEnabled && bean.EmailNotificationEnabled)
			{
				LoadTemplates();
			}

			bean.OnLoad?.Invoke(isLoaded);
		}

		/// <summary>
		/// Because the method is async void, a failed fetch or dispatch is caught here and passed
		/// to MessageHelper rather than propagating to the caller.
		/// </summary>
		private async void LoadTemplates()
		{
			try
			{
				DictionaryServiceResult<BLEntityItem> result = await this.emailTemplateRepository.GetMailTemplateItems(this.massEmailTemplateType);
				
				// The result is applied through the WPF application dispatcher, so the view model
				// is updated on that thread.
				System.Windows.Application.Current.Dispatcher.Invoke(
					() =>
					{
						EmailTemplatesLoadingCompleted(result);
					});
			}
			catch (System.Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		private void EmailTemplatesLoadingCompleted(DictionaryServiceResult<BLEntityItem> result)
		{
			// A failed or empty result leaves the combo with an empty collection rather than stale
			// items.
			if (result.IsLoaded
				&& result.Objects != null
				&& result.Objects.Count != 0)
			{
				bean.MessageTemplatesViewModel.Items = ComboUtils.GetGuidItemViewModels(result.Objects);
				bean.MessageTemplatesViewModel.SelectFirst();
			}
			else
			{
				bean.MessageTemplatesViewModel.Items = new System.Collections.ObjectModel.ObservableCollection<GuidItemViewModel>();
			}

			// IsLoaded is passed even when no templates came back; the form then enables the group
			// but leaves the checkbox unchecked.
			bean.OnTemplatesLoading?.Invoke(result.IsLoaded);
		}

		private bool Save()
		{
		    TBonusListParameters bonusListParameters = new TBonusListParameters();
			// The form sets SelectedTemplateId to null when templates are unchecked, and that null
			// goes onto the filter.
			bonusListFilter.SetTemplateId(bean.SelectedTemplateId);
			bonusListParameters.bonusesSettings = BonusSettingsTransportConverter.PrepareSettings(bean.BonusSettings);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_BONUS_LIST_MAIL, server, new object[] { bonusListFilter, bonusListParameters }, SavingCompleted);

			// Returns true as soon as the call is queued; the real outcome arrives later in
			// SavingCompleted.
			return true;
		}

		private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			bean.OnSave?.Invoke(eventArgs.IsLoaded);
		}
	}
}
