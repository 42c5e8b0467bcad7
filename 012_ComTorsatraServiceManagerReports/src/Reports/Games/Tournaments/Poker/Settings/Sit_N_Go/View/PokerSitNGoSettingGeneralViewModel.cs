/*
 * Extends the general tournament settings page with sit'n'go values: minimum and maximum
 * registering counts, a notification flag and a nested notify-players view model. Each lifecycle
 * override calls the base first and then forwards to the nested model: SetDefault, Load from a
 * bean, SetData with e-mail templates, SetTournamentSetting, Init from a setting, and Save. The
 * min and max counts are read from the setting in Init and written back to the base's tournament
 * setting in Save. NotificationEnabled is taken from the bean in Load and is not written in Save.
 */
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Common.NotifyPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Mvvm;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.
    PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go.View
{
    class PokerSitNGoSettingGeneralViewModel : TournamentSettingGeneralViewModel
    {
        private int minRegistering;
        private int maxRegistering;
        private bool notificationEnabled;

        public PokerSitNGoSettingGeneralViewModel(
            IMessenger messenger,
            IDictionary<TournamentType, PokerLevelsStructureNavigationService> levelStructureNavigationServices,
            AccessRuleNavigationService accessRuleNavigationService,
            PokerPayoutTableNavigationService pokerPayoutTableNavigationService,
            BountyJackpotService bountyJackpotService,
            MessageTemplateNavigationService emailTemplateNavigationService,
            EditTextDialogService editTextDialogService,
            PasswordService passwordService,
            ServerFormatProvider provider)
            : base(messenger, accessRuleNavigationService,
            pokerPayoutTableNavigationService,
            bountyJackpotService,
            editTextDialogService,
            passwordService,
            provider,
            new PokerSitNGoGameViewModel(messenger, levelStructureNavigationServices))
        {
            // The nested model must exist before any lifecycle override runs, because every one of
            // them dereferences NotifyPlayersViewModel without a null check.
            this.NotifyPlayersViewModel = new NotifyPlayersViewModel(emailTemplateNavigationService);

            // The command opens the automatic sit'n'go creation documentation page, using the page
            // URL held by the bean.
            this.OpenDocCommand = new DelegateCommand(() =>
            {
                WebDocPages.DOCS_URL_AUTOMATIC_SNG_CREATION.Open(bean.WebDocPageUrl);
            });
        }

        public ICommand OpenDocCommand { get; }

        public int MinRegistering
        {
            get { return this.minRegistering; }
            set { this.SetPropertyValue(ref this.minRegistering, value, nameof(MinRegistering)); }
        }

        public int MaxRegistering
        {
            get { return this.maxRegistering; }
            set { this.SetPropertyValue(ref this.maxRegistering, value, nameof(MaxRegistering)); }
        }

        public NotifyPlayersViewModel NotifyPlayersViewModel { get; }

        public bool NotificationEnabled
        {
            get => this.notificationEnabled;
            set => this.SetPropertyValue(ref this.notificationEnabled, value, nameof(NotificationEnabled));
        }

        public override void SetDefault()
        {
            base.SetDefault();
            // Defaults of 1 and 1 pass both validation rules: the minimum is not zero, and the
            // maximum is not below the minimum.
            this.MinRegistering = 1;
            this.MaxRegistering = 1;
            this.NotifyPlayersViewModel.SetDefault();
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            this.NotifyPlayersViewModel.Load(bean);
            this.NotificationEnabled = bean.EnableNotification;
        }

        public override void SetData(TournamentSettingData tournamentSettingData)
        {
            base.SetData(tournamentSettingData);
            this.NotifyPlayersViewModel.SetEmailTemplates(tournamentSettingData.EmailTemplates);
        }

        public override void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            base.SetTournamentSetting(tournamentSetting);

            this.NotifyPlayersViewModel.SetTournamentSetting(tournamentSetting);
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            base.Init(tournamentSetting);

            this.MinRegistering = tournamentSetting.MinRegistering;
            this.MaxRegistering = tournamentSetting.MaxRegistering;
            this.NotifyPlayersViewModel.Init(tournamentSetting);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Flags a zero minimum while MinRegistering is being validated.
            if (propertyName == "MinRegistering" && this.MinRegistering == 0)
            {
                yield return new ValidationError("Value must be positive", false);
            }

            // The range rule runs only when MaxRegistering is validated, and it is skipped while
            // the minimum is 0, because that case already has its own error. For example, min 3
            // and max 2 gives an error, while min 3 and max 3 passes. Changing only MinRegistering
            // does not re-run this check.
            if (propertyName == "MaxRegistering" && this.MinRegistering > 0 && this.MaxRegistering < this.MinRegistering)
            {
                yield return new ValidationError("Max number of sit'n'go must be greater than or equal min value", false);
            }
        }

        public override void Save()
        {
            base.Save();

            // These are written after base.Save into the tournament setting object held by the
            // base class, so they overwrite whatever the base stored there.
            tournamentSetting.MinRegistering = this.MinRegistering;
            tournamentSetting.MaxRegistering = this.MaxRegistering;
            this.NotifyPlayersViewModel.Save();
        }
    }
}
