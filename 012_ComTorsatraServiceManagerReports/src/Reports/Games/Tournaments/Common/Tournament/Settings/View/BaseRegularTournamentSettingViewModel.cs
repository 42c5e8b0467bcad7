/*
 * View model for the regular tournament settings editor, which has two tabs. The general view
 * model is built and handed to the base, and the schedule view model is created here. Each
 * lifecycle call (Load, SetDefault, SetTournamentSetting, Init, SetData, SaveViewModels) runs the
 * base first, then repeats on the schedule view model so both stay in step. Validate adds a
 * cross-tab hint. If the visible tab is valid but the other is not, it sets ShowInactiveTabError,
 * and ValidateProperty then reports which tab holds the errors. Changing tabs clears that hint.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    internal abstract class BaseRegularTournamentSettingViewModel : BaseStiNGoSettingViewModel
    {
        /// <summary>
        /// Index 0 is the general tab and 1 the schedule tab, matching the messages in
        /// ValidateProperty.
        /// </summary>
        private int selectedIndex;

        /// <summary>
        /// Set only by Validate and cleared on every tab change.
        /// </summary>
        private bool showInactiveTabError;

        /// <summary>
        /// The general view model, with its GameViewModel, is built inline for the base
        /// constructor. The schedule view model is created after the base runs and takes the bean's
        /// time zone ids.
        /// </summary>
        protected BaseRegularTournamentSettingViewModel(IMessenger messenger, TournamentSettingsBean bean,
            IDictionary<TournamentType, PokerLevelsStructureNavigationService> levelStructureNavigationServices,
            AccessRuleNavigationService accessRuleNavigationService,
            PokerPayoutTableNavigationService pokerPayoutTableNavigationService,
            BountyJackpotService bountyJackpotService,
            EditTextDialogService editTextDialogService,
            PasswordService passwordService,
            MessageTemplateNavigationService messageTemplateNavigationService,
            ScheduleTimelineRepository timelineRepository,
            ServerFormatProvider provider)
            : base(new TournamentSettingGeneralViewModel(messenger, accessRuleNavigationService, pokerPayoutTableNavigationService, bountyJackpotService, editTextDialogService, passwordService, provider,
                new GameViewModel(messenger, levelStructureNavigationServices)),
                bean)
        {
            TournamentSettingScheduleViewModel = new TournamentSettingScheduleViewModel(messenger, passwordService, messageTemplateNavigationService, timelineRepository, bean.TimeZoneIds);
            // The editor opens on the general tab.
            SelectedIndex = 0;
        }

        public TournamentSettingScheduleViewModel TournamentSettingScheduleViewModel { get; }

        protected override void Load(TournamentSettingsBean bean)
        {
            // The base loads its part first, then the same bean goes to the schedule view model.
            base.Load(bean);

            TournamentSettingScheduleViewModel.Load(bean);
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                // OnSelectedIndex runs only when SetPropertyValue reports a change.
                if (SetPropertyValue(ref selectedIndex, value))
                {
                    OnSelectedIndex();
                }
            }
        }

        private void OnSelectedIndex()
        {
            // Drops the hint and its validation error, so a message about the other tab does not
            // linger after switching.
            ShowInactiveTabError = false;
            ClearErrors(nameof(ShowInactiveTabError));
        }

        public bool ShowInactiveTabError
        {
            get => showInactiveTabError;
            set => SetPropertyValue(ref showInactiveTabError, value);
        }

        public override void SetDefault()
        {
            base.SetDefault();

            TournamentSettingScheduleViewModel.SetDefault();
        }

        public override void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            base.SetTournamentSetting(tournamentSetting);

            TournamentSettingScheduleViewModel.SetTournamentSetting(tournamentSetting);
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            base.Init(tournamentSetting);

            TournamentSettingScheduleViewModel.Init(tournamentSetting);
        }

        public override void SetData(TournamentSettingData tournamentSettingData)
        {
            base.SetData(tournamentSettingData);

            TournamentSettingScheduleViewModel.SetData(tournamentSettingData);
        }

        public override bool Validate()
        {
            // If the base reports success, no cross-tab check runs. The hint logic applies only
            // when base validation fails.
            if (base.Validate())
            {
                return true;
            }

            switch (SelectedIndex)
            {
                case 0:
                    // If both tabs are invalid, no hint is set.
                    if (TournamentSettingGeneralViewModel.IsValid && !TournamentSettingScheduleViewModel.IsValid)
                    {
                        ShowInactiveTabError = true;
                        Validate(nameof(ShowInactiveTabError));
                    }

                    break;

                case 1:
                    // Mirror of tab 0: schedule shown and valid, general invalid.
                    if (TournamentSettingScheduleViewModel.IsValid && !TournamentSettingGeneralViewModel.IsValid)
                    {
                        ShowInactiveTabError = true;
                        Validate(nameof(ShowInactiveTabError));
                    }

                    break;
            }

            // Always false here, whether or not the hint was raised.
            return false;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Yields nothing unless the hint is on. For example, on tab 1 with invalid general
            // settings it yields "There are errors in general settings". Any other index yields
            // nothing.
            if (propertyName == nameof(ShowInactiveTabError) && ShowInactiveTabError)
            {
                switch (SelectedIndex)
                {
                    case 0:
                        yield return new ValidationError("There are errors in schedule");
                        break;

                    case 1:
                        yield return new ValidationError("There are errors in general settings");
                        break;
                }
            }
        }

        /// <summary>
        /// The schedule is saved after the base view models.
        /// </summary>
        protected override void SaveViewModels()
        {
            base.SaveViewModels();
            TournamentSettingScheduleViewModel.Save();
        }
    }
}
