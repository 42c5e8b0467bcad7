/*
 * Drives the contest-setting editor window for create, edit and clone operations. Init binds the
 * view model to a ContestSettingBean: it subscribes to the bean's OnLoad and OnSave events and
 * initialises every per-type parameters view model along with the content, type, prize, schedule
 * and restrictions children. Load only raises IsLoading. The bean later calls OnLoad, which pushes
 * editor config and defaults into the children and, outside create mode, copies the stored
 * ContestSetting into them and applies read-only rules. Save writes the children's state back onto
 * that same ContestSetting object and invokes bean.Save. Picking a contest type swaps
 * ParametersViewModel to the matching entry of the injected dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
    internal class ContestSettingsViewModel : AsyncValidateSaveViewModel, ILoadViewModel
    {
        /// <summary>
        /// Holds one parameters view model per contest type. All of them are initialised, defaulted
        /// and fed editor config together, but only the entry for the selected type becomes
        /// ParametersViewModel.
        /// </summary>
        private readonly IReadOnlyDictionary<ContestType, ContestParametersViewModel> contestParametersViewModels;

        /// <summary>
        /// Set by Init. The doc commands, OnLoad and Save all read it, so Init must run before any
        /// of them.
        /// </summary>
        private ContestSettingBean bean;

        public ContestSettingsViewModel(FinalPrizesViewModel finalPrizesViewModel,
            GroupedMultiSelectViewModel<string> facesViewModel,
            IReadOnlyDictionary<ContestType, ContestParametersViewModel> contestParametersViewModels, IMessenger messenger)
        {
            this.contestParametersViewModels = contestParametersViewModels;

            LocalizedContentViewModel = new ContestContentViewModel();
            ContestTypeViewModel = new GroupedSingleSelectViewModel<ContestType>();
            // Each change in the type selector re-runs SelectContestType, which swaps
            // ParametersViewModel and updates the prize and schedule state that depend on the
            // type.
            ContestTypeViewModel.SelectedItemChanged += SelectContestType;
            FinalPrizesViewModel = finalPrizesViewModel;
            ScheduleViewModel = new ScheduleViewModel(messenger);
            RestrictionsViewModel = new RestrictionsViewModel(facesViewModel);

            // When a player-filter rule changes, this recomputes whether the restrictions view may
            // offer visibility by player filter only.
            messenger.Register<AccessRuleChangedMessage>(this, OnPlayerFilterChanged);

            OpenRegistrationRequiredDocCommand = new DelegateCommand(OpenRegistrationRequiredDoc);
            OpenContestPrizesStartDocCommand = new DelegateCommand(OpenContestPrizesStartDoc);
            OpenSelectedParametersOverviewDocCommand = new DelegateCommand(OpenSelectedParametersOverviewDoc);
            OpenScheduleDocCommand = new DelegateCommand(OpenScheduleDoc);
            OpenRestrictionsAndHidingDocCommand = new DelegateCommand(OpenRestrictionsAndHidingDoc);
        }

        public ICommand OpenRegistrationRequiredDocCommand { get; }
        public ICommand OpenContestPrizesStartDocCommand { get; }
        public ICommand OpenSelectedParametersOverviewDocCommand { get; }
        public ICommand OpenScheduleDocCommand { get; }
        public ICommand OpenRestrictionsAndHidingDocCommand { get; }

        public ContestContentViewModel LocalizedContentViewModel { get; }
        public GroupedSingleSelectViewModel<ContestType> ContestTypeViewModel { get; }

        public string Caption
        {
            get => caption;
            private set => SetPropertyValue(ref caption, value);
        }

        /// <summary>
        /// This is the active tab index. As Validate and ValidateProperty use it, 0 is the general
        /// settings tab judged by ParametersViewModel.IsValid, and 1 is the tab judged by
        /// ScheduleViewModel and RestrictionsViewModel.
        /// </summary>
        private int selectedIndex;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (SetPropertyValue(ref selectedIndex, value))
                {
                    // Switching tabs drops the cross-tab error, because that error was tied to the
                    // tab that was on screen.
                    OnSelectedIndexChanged();
                }
            }
        }

        /// <summary>
        /// Validate sets this when the visible tab is valid but the other one is not.
        /// ValidateProperty then turns it into a message that names the other tab.
        /// </summary>
        private bool showInactiveTabError;

        public bool ShowInactiveTabError
        {
            get => showInactiveTabError;
            set => SetPropertyValue(ref showInactiveTabError, value);
        }

        /// <summary>
        /// A private alias for the selector's key. Reads and writes go straight to
        /// ContestTypeViewModel, with no state of its own.
        /// </summary>
        private ContestType SelectedContestType
        {
            get => ContestTypeViewModel.SelectedKey;
            set => ContestTypeViewModel.SelectedKey = value;
        }

        private ContestParametersViewModel parametersViewModel;

        public ContestParametersViewModel ParametersViewModel
        {
            get => parametersViewModel;
            set => SetPropertyValue(ref parametersViewModel, value);
        }

        private FinalPrizesViewModel finalPrizesViewModel;

        public FinalPrizesViewModel FinalPrizesViewModel
        {
            get => finalPrizesViewModel;
            set => SetPropertyValue(ref finalPrizesViewModel, value);
        }

        private ScheduleViewModel scheduleViewModel;

        public ScheduleViewModel ScheduleViewModel
        {
            get => scheduleViewModel;
            set => SetPropertyValue(ref scheduleViewModel, value);
        }

        private RestrictionsViewModel restrictionsViewModel;

        public RestrictionsViewModel RestrictionsViewModel
        {
            get => restrictionsViewModel;
            set => SetPropertyValue(ref restrictionsViewModel, value);
        }

        private bool registrationRequired;

        public bool RegistrationRequired
        {
            get => registrationRequired;
            set => SetPropertyValue(ref registrationRequired, value);
        }

        private bool isCreateMode;

        public bool IsCreateMode
        {
            get => isCreateMode;
            set => SetPropertyValue(ref isCreateMode, value);
        }

        private bool isEditMode;

        public bool IsEditMode
        {
            get => isEditMode;
            set => SetPropertyValue(ref isEditMode, value);
        }

        private bool isCloneMode;

        public bool IsCloneMode
        {
            get => isCloneMode;
            set => SetPropertyValue(ref isCloneMode, value);
        }

        private bool enableNow;

        public bool EnableNow
        {
            get => enableNow;
            set
            {
                // Only a real change is forwarded to the schedule's period view model; setting the
                // same value again does nothing.
                if (SetPropertyValue(ref enableNow, value))
                {
                    OnEnableNowChanged();
                }
            }
        }

        private string caption;

        private string settingId;

        public string SettingId
        {
            get => settingId;
            set => SetPropertyValue(ref settingId, value);
        }

        private string settingStatus;

        public string SettingStatus
        {
            get => settingStatus;
            set => SetPropertyValue(ref settingStatus, value);
        }

        private void OnEnableNowChanged()
        {
            ScheduleViewModel.PeriodViewModel.OnEnableNowChanged(EnableNow);
        }

        private void OnPlayerFilterChanged(AccessRuleChangedMessage message)
        {
            // Returns true only when the parameters view model holds a players filter and that
            // filter has a selected rule. Contest types without a players filter give false.
            bool OnlyByPlayerFilterIsHiddenAndAllowed(ContestParametersViewModel parametersViewModel)
            {
                return parametersViewModel is IPlayersFilterViewModelContainer container &&
                       container.AccessRulesViewModel.IsNotNullSelectedItem;
            }

            RestrictionsViewModel.VisibleOnlyByPlayerFilterEnabled =
                OnlyByPlayerFilterIsHiddenAndAllowed(ParametersViewModel);
        }

        private void OpenRegistrationRequiredDoc()
        {
            // Each doc command combines a fixed doc page with bean.WebDocPageUrl, so it depends on
            // Init having stored the bean.
            WebDocPages.DOCS_URL_CONTESTS_OPTIN_START.Open(bean.WebDocPageUrl);
        }

        private void OpenContestPrizesStartDoc()
        {
            WebDocPages.DOCS_URL_CONTESTS_PRIZES_START.Open(bean.WebDocPageUrl);
        }

        private void OpenSelectedParametersOverviewDoc()
        {
            // Opens the doc page of whichever parameters view model is currently selected, so the
            // target follows the contest type.
            ParametersViewModel.DocLink.Open(bean.WebDocPageUrl);
        }

        private void OpenScheduleDoc()
        {
            WebDocPages.DOCS_URL_CONTEST_SCHEDULE.Open(bean.WebDocPageUrl);
        }

        private void OpenRestrictionsAndHidingDoc()
        {
            WebDocPages.DOCS_URL_CONTEST_HIDE.Open(bean.WebDocPageUrl);
        }

        /// <summary>
        /// Maps the operation to the window caption. Any value other than Create, Edit or Clone
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetCaption(OperationType operationType) =>
            operationType switch
            {
                OperationType.Create => Resources.CREATE_CONTEST_SETTING,
                OperationType.Edit => Resources.EDIT_CONTEST_SETTING,
                OperationType.Clone => Resources.CLONE_CONTEST_SETTING,
                _ => throw new ArgumentOutOfRangeException(nameof(operationType),
                    $"Cant find caption for operation type: {operationType}")
            };

        public void Init(ContestSettingBean bean)
        {
            this.bean = bean;
            bean.OnLoad += OnLoad;
            bean.OnSave += OnSave;

            Caption = GetCaption(bean.OperationType);

            // Every type's parameters view model is initialised, not just the selected one, so a
            // later type switch lands on a ready view model.
            foreach (ContestParametersViewModel contentParametersViewModel in contestParametersViewModels.Values)
            {
                contentParametersViewModel.Init(bean);
                if (contentParametersViewModel is IInstantPrizesPaymentDetailsViewModelContainer
                    instantPrizesPaymentDetailsViewModelContainer)
                {
                    instantPrizesPaymentDetailsViewModelContainer.InstantPrizesPaymentDetailsViewModel.Init(bean);
                }
            }

            LocalizedContentViewModel.Init(bean);

            ContestTypeViewModel.Init(bean.ContestGroups);

            // A contest type preset on the bean takes priority; otherwise the selector's first
            // entry is picked.
            if (bean.ContestType.HasValue)
            {
                SelectedContestType = bean.ContestType.Value;
            }
            else
            {
                ContestTypeViewModel.SelectFirst();
            }

            // Sets ParametersViewModel and the type-dependent prize and schedule state for the
            // current selection before the prize, schedule and restrictions children are
            // initialised.
            SelectContestType(SelectedContestType);
            FinalPrizesViewModel.Init(bean);
            ScheduleViewModel.Init(bean);
            RestrictionsViewModel.Init(bean);
        }

        /// <summary>
        /// Resets every parameters view model, EnableNow, and the prize, schedule and restrictions
        /// children. OnLoad runs this in every mode, so edit and clone first get defaults and are
        /// then overwritten by the stored setting.
        /// </summary>
        private void SetDefault()
        {
            foreach (ContestParametersViewModel contentParametersViewModel in contestParametersViewModels.Values)
            {
                contentParametersViewModel.SetDefault(bean);
            }

            EnableNow = false;
            FinalPrizesViewModel.SetDefault();
            ScheduleViewModel.SetDefault();
            RestrictionsViewModel.SetDefault();
        }

        private void OnSelectedIndexChanged()
        {
            ShowInactiveTabError = false;
            ClearErrors(nameof(ShowInactiveTabError));
        }

        /// <summary>
        /// Example: for Lottery, final prizes are hidden and IsScl is false; for Scl, they are
        /// visible and IsScl is true. RegistrationRequired is forced off when the new type's
        /// parameters do not allow it.
        /// </summary>
        private void SelectContestType(ContestType contestType)
        {
            // GetParametersViewModel reads SelectedContestType rather than the argument, so the
            // selector must already hold the new key.
            ParametersViewModel = GetParametersViewModel();
            if (!ParametersViewModel.RegistrationRequiredEnabled)
            {
                RegistrationRequired = false;
            }

            FinalPrizesViewModel.IsVisible = contestType is not ContestType.Unknown and not ContestType.Lottery;
            FinalPrizesViewModel.IsScl = contestType is ContestType.Scl;

            ScheduleViewModel.SetContestType(contestType);
        }

        /// <summary>
        /// The bean calls this when loading ends. A false isLoaded only clears IsLoading and leaves
        /// the form untouched.
        /// </summary>
        private void OnLoad(bool isLoaded)
        {
            IsLoading = false;
            if (!isLoaded)
            {
                return;
            }

            // Editor config goes in first, then defaults, then the stored setting, so stored
            // values are the final writes.
            SetData(bean.ContestEditorConfig);
            SetDefault();

            // Exactly one mode flag is true for Create, Edit or Clone. Any other operation type
            // already throws in Init's GetCaption.
            IsCreateMode = bean.OperationType == OperationType.Create;
            IsEditMode = bean.OperationType == OperationType.Edit;
            IsCloneMode = bean.OperationType == OperationType.Clone;

            if (IsCreateMode)
            {
                //создание выполняется в SetDefault
                return;
            }

            ContestSetting contestSetting = bean.ContestSetting;

            // A setting whose type is Unknown opens read-only: the whole form, the parameters and
            // the restrictions.
            if (contestSetting.ContestType == ContestType.Unknown)
            {
                IsReadOnly = true;
                ParametersViewModel.SetReadOnly();
                RestrictionsViewModel.SetReadOnly();
            }

            // The stored type overrides the selector's current choice. SelectContestType is called
            // directly so ParametersViewModel is swapped before the stored parameters are loaded
            // into it below.
            if (SelectedContestType != contestSetting.ContestType)
            {
                SelectedContestType = contestSetting.ContestType;
                SelectContestType(SelectedContestType);
            }

            ParametersViewModel.SetParameters(contestSetting.ContestSettingParameters);
            // Instant-prize payment details exist only for some parameter types, and they receive
            // the stored instant prize only then.
            if (ParametersViewModel is IInstantPrizesPaymentDetailsViewModelContainer
                instantPrizesPaymentDetailsViewModelContainer)
            {
                instantPrizesPaymentDetailsViewModelContainer.InstantPrizesPaymentDetailsViewModel.SetInstantPrize(
                    contestSetting.InstantPrize);
            }

            LocalizedContentViewModel.SetContent(contestSetting);
            FinalPrizesViewModel.OnLoad();
            ScheduleViewModel.OnLoad();
            RestrictionsViewModel.OnLoad(contestSetting);

            // Locks apply only when a one-off schedule is being edited and a current contest
            // exists; clone mode never locks here. Example: ReadyToPay locks parameters and
            // restrictions but leaves final prizes editable, while Paying or Completed lock all
            // three.
            if (contestSetting.Schedule.Type == ContestSchedulePeriod.OnlyOnce && IsEditMode &&
                contestSetting.CurrentContest is not null)
            {
                ContestStatus status = contestSetting.CurrentContest.Status;
                if (status == ContestStatus.ReadyToPay || status == ContestStatus.Paying ||
                    status == ContestStatus.Completed)
                {
                    ParametersViewModel.SetReadOnly();
                    RestrictionsViewModel.SetReadOnly();
                }

                if (status == ContestStatus.Paying || status == ContestStatus.Completed)
                {
                    FinalPrizesViewModel.SetReadOnly();
                }
            }

            // The filter selectors receive the stored rule GUIDs and copy the parameters view
            // model's read-only state, so they lock together with it.
            if (ParametersViewModel is IGamesFilterViewModelContainer gamesFilterViewModelContainer)
            {
                AccessRuleSingleSelectionViewModel accessRulesViewModel =
                    gamesFilterViewModelContainer.GamesFilterViewModel.AccessRulesViewModel;
                accessRulesViewModel.SelectedKey = contestSetting.GamesFilterRuleGuid;
                accessRulesViewModel.IsReadOnly = ParametersViewModel.IsReadOnly;
            }

            if (ParametersViewModel is IPlayersFilterViewModelContainer playersFilterViewModelContainer)
            {
                AccessRuleSingleSelectionViewModel accessRulesViewModel =
                    playersFilterViewModelContainer.AccessRulesViewModel;
                accessRulesViewModel.SelectedKey = contestSetting.PlayersFilterRuleGuid;
                accessRulesViewModel.IsReadOnly = ParametersViewModel.IsReadOnly;
            }

            RegistrationRequired = contestSetting.RegistrationRequired;
            // Only the Enabled status turns EnableNow on. Through its setter, this also updates
            // the schedule's period view model.
            EnableNow = contestSetting.Status == ContestSettingStatus.Enabled;
            SettingId = contestSetting.Id?.ToString();
            // SettingStatus holds the display text looked up from the bean's status dictionary,
            // not the raw enum.
            SettingStatus = bean.ContestStatusesDictionary[contestSetting.Status];
        }

        private void SetData(ContestEditorConfig contestEditorConfig)
        {
            foreach (ContestParametersViewModel contentParametersViewModel in contestParametersViewModels.Values)
            {
                contentParametersViewModel.SetData(contestEditorConfig);
            }
        }

        /// <summary>
        /// Only marks the form as loading. The data arrives later through the bean's OnLoad event,
        /// which clears IsLoading again.
        /// </summary>
        public void Load()
        {
            IsLoading = true;
        }

        /// <summary>
        /// Nothing is written unless at least one language has content. In that case an error
        /// message is shown and a completed task is returned.
        /// </summary>
        protected override Task Save()
        {
            if (!LocalizedContentViewModel.IsFilledAtLeastOneLanguage)
            {
                MessageHelper.ShowErrorMessage("Please fill content for at least one language.");
                return Task.CompletedTask;
            }

            // The bean's existing ContestSetting is changed in place rather than replaced, so the
            // bean's Save handler sees the edited object.
            ContestSetting contestSetting = bean.ContestSetting;
            contestSetting.ContestType = SelectedContestType;
            contestSetting.ContestSettingParameters = ParametersViewModel.Save();
            if (ParametersViewModel is IInstantPrizesPaymentDetailsViewModelContainer
                instantPrizesPaymentDetailsViewModelContainer)
            {
                contestSetting.InstantPrize =
                    instantPrizesPaymentDetailsViewModelContainer.InstantPrizesPaymentDetailsViewModel.Save();
            }

            FinalPrizesViewModel.Save();
            LocalizedContentViewModel.Save(contestSetting);
            ScheduleViewModel.Save();

            RestrictionsViewModel.Save(contestSetting);

            contestSetting.Status = EnableNow ? ContestSettingStatus.Enabled : ContestSettingStatus.Disabled;

            // The filter GUIDs are set to null when the current type has no such filter, so a rule
            // picked under a previous type is not saved.
            if (ParametersViewModel is IGamesFilterViewModelContainer gamesFilterViewModelContainer)
            {
                contestSetting.GamesFilterRuleGuid =
                    gamesFilterViewModelContainer.GamesFilterViewModel.AccessRulesViewModel.SelectedKey;
            }
            else
            {
                contestSetting.GamesFilterRuleGuid = null;
            }

            if (ParametersViewModel is IPlayersFilterViewModelContainer playersFilterViewModelContainer)
            {
                contestSetting.PlayersFilterRuleGuid = playersFilterViewModelContainer.AccessRulesViewModel.SelectedKey;
            }
            else
            {
                contestSetting.PlayersFilterRuleGuid = null;
            }

            contestSetting.RegistrationRequired = RegistrationRequired;
            // This is true only when the current parameters are CashDropV2 and report a changed
            // prize drop number; every other type gives false.
            bean.IsPrizeDropNumberChanged = ParametersViewModel is CashDropV2ViewModel { IsPrizeDropNumberChanged: true };

            // Save is disabled before the bean's handler runs, and the task completes at once
            // because nothing here is awaited.
            SaveEnabled = false;
            bean.Save?.Invoke();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns true as soon as base validation passes. Otherwise it checks whether the errors
        /// sit only on the hidden tab and, if so, raises ShowInactiveTabError so the visible tab
        /// tells the user. Example: on tab 0 with valid parameters but an invalid schedule, the
        /// message is "There are errors in schedule". The result is false either way.
        /// </summary>
        public override bool Validate()
        {
            if (base.Validate())
            {
                return true;
            }

            bool isStateTabValid = ScheduleViewModel.IsValid && RestrictionsViewModel.IsValid;

            // Tab indexes other than 0 and 1 get no cross-tab message. If both tabs are invalid,
            // no message is added either.
            switch (SelectedIndex)
            {
                case 0:
                    if (ParametersViewModel.IsValid && !isStateTabValid)
                    {
                        ShowInactiveTabError = true;
                        Validate(nameof(ShowInactiveTabError));
                    }

                    break;
                case 1:
                    if (isStateTabValid && !ParametersViewModel.IsValid)
                    {
                        ShowInactiveTabError = true;
                        Validate(nameof(ShowInactiveTabError));
                    }

                    break;
            }

            return false;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // The message appears only while the flag is set, and its text names the tab that
            // SelectedIndex is not showing.
            if (propertyName == nameof(ShowInactiveTabError) && ShowInactiveTabError)
            {
                switch (SelectedIndex)
                {
                    case 0:
                        yield return new ValidationError("There are errors in schedule", false);
                        break;
                    case 1:
                        yield return new ValidationError("There are errors in general settings", false);
                        break;
                }
            }
        }

        private ContestParametersViewModel GetParametersViewModel()
        {
            // An unregistered contest type throws ArgumentOutOfRangeException instead of leaving
            // ParametersViewModel null.
            if (contestParametersViewModels.ContainsKey(SelectedContestType))
            {
                return contestParametersViewModels[SelectedContestType];
            }

            throw new ArgumentOutOfRangeException(nameof(SelectedContestType),
                $"Cant found contest parameters view model for content type: {SelectedContestType}");
        }
    }
}
