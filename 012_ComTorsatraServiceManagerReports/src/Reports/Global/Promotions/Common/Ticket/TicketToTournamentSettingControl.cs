/*
 * Edits a ticket bonus tied to a tournament setting by combining a popup search for the setting
 * with expiry and starting-stack sub-controls. Init loads the bonus from the bean and builds the
 * presenter, so it must run before Save and before any selection change. Save writes the selection
 * back into the same setting object. Each selection change reports the chosen setting's wallet and
 * refreshes the starting stack.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
	internal partial class TicketToTournamentSettingControl : BasePromoBonusControl
	{
		/// <summary>
		/// Search view bound to popupContainerEdit; it is created once in the constructor, while
		/// the presenter that drives it is rebuilt on each Init call.
		/// </summary>
		private readonly FindTournamentSettingView findTournamentSettingView;
		private SettingTicketBonusSettingBean ticketBonusSettingBean;
		private FindSingleObjectPresenter<FoundTournamentSettingRow> findTournamentPresenter;

		public TicketToTournamentSettingControl()
		{
			InitializeComponent();

			findTournamentSettingView = new FindTournamentSettingView(popupContainerEdit) { ObjectType = "tournament settings" };
			expireDateTimeControl.SetUnreleasedBonusText("Ticket will expire");
		}

		public override void SetValidationProvider(DXValidationProvider validationProvider)
		{
			base.SetValidationProvider(validationProvider);
			findTournamentSettingView.SetValidationProvider(validationProvider, "Please select tournament setting!");
			expireDateTimeControl.SetValidationProvider(validationProvider);
			startingStackControl.SetValidationProvider(validationProvider);
		}

		public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
		{
			ticketBonusSettingBean = (SettingTicketBonusSettingBean)bean;
			findTournamentPresenter = new FindSingleObjectPresenter<FoundTournamentSettingRow>(findTournamentSettingView, ticketBonusSettingBean.FindTournamentService);
			findTournamentPresenter.EnableEmpty();

			var setting = (BLTicketBonusSetting)bean.BonusSetting;
			var tournamentSettingsShortInfo = setting.TournamentSettingsShortInfo;
			// Full short info takes priority; when only the id is stored, the row is built from
			// the id alone, and with neither the presenter starts with no selection.
			if (tournamentSettingsShortInfo != null)
			{
				findTournamentPresenter.Select(new FoundTournamentSettingRow(tournamentSettingsShortInfo));
			}
			else if (setting.TicketSettingsId != null)
			{
				findTournamentPresenter.Select(new FoundTournamentSettingRow(setting.TicketSettingsId));
			}

			// Subscribed after the initial Select, so any SelectionChanged raised while loading
			// the stored value does not reach SelectedSettingChanged.
			findTournamentPresenter.SelectionChanged += SelectedSettingChanged;
			expireDateTimeControl.Init(setting.Expiration, bean.ExpirationPeriodUnits);
			startingStackControl.Init(setting, promoRewardsBean.IsContestFinalPrize, tournamentSettingsShortInfo);
		}

		public override void Save()
		{
			var tournamentSetting = findTournamentPresenter.Selected.TournamentSetting;

			var setting = (BLTicketBonusSetting)ticketBonusSettingBean.BonusSetting;
			// Id and short info are written together from the same selection; with nothing
			// selected, both become null.
			setting.TicketSettingsId = tournamentSetting?.Guid;
			setting.TournamentSettingsShortInfo = tournamentSetting;
			expireDateTimeControl.UpdateSettings(setting.Expiration);
			startingStackControl.UpdateSettings(setting);
		}

		private void SelectedSettingChanged()
		{
			ticketBonusSettingBean.TournamentWalletChanged?.Invoke(findTournamentPresenter.Selected?.TournamentSetting.TotalCost.Wallet);
			startingStackControl.ChangeStartingStack(findTournamentPresenter.Selected?.TournamentSetting);
		}
	}
}
