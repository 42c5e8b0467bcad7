/*
 * Edits the late-registration option: the registration type, a level counter and an optional
 * starting stack. Messages from other options are cached in fields: break settings, re-entry,
 * time-limited levels, chips per player and late-registration protection. The break data feeds a
 * computed timeout shown as days, hours and minutes. Each check toggle and each type change is
 * published as a LateRegistrationCheckedMessage and a LateRegistrationTypeChangedMessage.
 * Validation caps the counter, rejects first-elimination together with re-entry, and reports an
 * error when re-entry is on but late registration is off.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using IMessenger = DevExpress.Mvvm.IMessenger;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game.Break;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistrationProtection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistration
{
    internal class LateRegistrationCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public LateRegistrationCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.LateRegistration,
            optionChecked)
        {
        }
    }

    /// <summary>
    /// Carries the selected type together with the checked flag, so listeners get both in one
    /// message.
    /// </summary>
    internal class LateRegistrationTypeChangedMessage : LateRegistrationCheckedMessage
    {
        public LateRegistrationTypeChangedMessage(BLBaseGUID lateRegistrationType, bool optionChecked) : base(
            optionChecked)
        {
            LateRegistrationType = lateRegistrationType;
        }

        public BLBaseGUID LateRegistrationType { get; }
    }

    internal class LateRegistrationViewModel : BaseTournamentSettingOptionViewModel
    {
        /// <summary>
        /// The counter must lie between 1 and 99 inclusive, and only while it is visible.
        /// </summary>
        private const int MIN_LATE_REGISTRATION = 1;
        private const int MAX_LATE_REGISTRATION = 99;
        private const int HOURS_IN_DAY = 24;
        private const int MINUTES_IN_HOUR = 60;

        private readonly IMessenger messenger;
        private bool reEntryOptionChecked;
        private int? timeLimitedLevels;

        public LateRegistrationViewModel(IMessenger messenger) : base(TounamentSettingOptionType.LateRegistration)
        {
            this.messenger = messenger;
            // Every subscription stores or reacts to another option's state; none of them saves to
            // the setting directly.
            messenger.Register<BreaksChangedMessage>(this, OnBreaksChangedMessage);
            messenger.Register<ReEntryCheckedMessage>(this, OnReEntryCheckedMessage);
            messenger.Register<ShootoutCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<TimeLimitedLevelsChangedMessage>(this, OnTimeLimitedLevelsChangedMessage);
            messenger.Register<ChipsPerPlayerChangedMessage>(this, OnChipsPerPlayerChanged);
            messenger.Register<LateRegistrationProtectionCheckedMessage>(this, OnLateRegistrationProtectionOptionChecked);
            SelectedLateRegistrationTypeCommand = new DelegateCommand(OnSelectedLateRegistrationType);
        }

        /// <summary>
        /// Only caches the value; it is read later by OnCheckOption and InitCheckedOption, and
        /// nothing is refreshed or revalidated here.
        /// </summary>
        private void OnChipsPerPlayerChanged(ChipsPerPlayerChangedMessage message)
        {
            chipsPerPlayer = message.ChipsPerPlayer;
        }

        public ICommand SelectedLateRegistrationTypeCommand { get; }

        #region PROPERTIES

        #region MODEL

        private int lateRegistrationCounter;
        public int LateRegistrationCounter
        {
            get => lateRegistrationCounter;
            set
            {
                // The timeout display is recomputed only when SetPropertyValue reports that the
                // value was set.
                if (SetPropertyValue(ref lateRegistrationCounter, value)) UpdateTimeoutText();
            }
        }

        private ObservableCollection<GuidItemViewModel> lateRegistrationTypeItems;
        public ObservableCollection<GuidItemViewModel> LateRegistrationTypeItems
        {
            get => lateRegistrationTypeItems;
            set => SetPropertyValue(ref lateRegistrationTypeItems, value);
        }

        private BLBaseGUID selectedLateRegistrationTypeId;
        public BLBaseGUID SelectedLateRegistrationTypeId
        {
            get => selectedLateRegistrationTypeId;
            set => SetPropertyValue(ref selectedLateRegistrationTypeId, value);
        }

        private bool startingStackEnabled;
        public bool StartingStackEnabled
        {
            get => startingStackEnabled;
            set => SetPropertyValue(ref startingStackEnabled, value);
        }
        /// <summary>
        /// The stack value is persisted only while StartingStackEnabled is true; see SaveInternal.
        /// </summary>
        private decimal lateRegistrationChipsPerPlayer;
        public decimal LateRegistrationChipsPerPlayer
        {
            get => lateRegistrationChipsPerPlayer;
            set => SetPropertyValue(ref lateRegistrationChipsPerPlayer, value);
        }

        #endregion

        #region UI
        private bool lateRegistrationCounterVisible;
        public bool LateRegistrationCounterVisible
        {
            get => lateRegistrationCounterVisible;
            set => SetPropertyValue(ref lateRegistrationCounterVisible, value);
        }

        private int timeoutDays;
        public int TimeoutDays
        {
            get => timeoutDays;
            set => SetPropertyValue(ref timeoutDays, value);
        }

        private int timeoutHours;
        public int TimeoutHours
        {
            get => timeoutHours;
            set => SetPropertyValue(ref timeoutHours, value);
        }

        private int timeoutMinutes;
        public int TimeoutMinutes
        {
            get => timeoutMinutes;
            set => SetPropertyValue(ref timeoutMinutes, value);
        }

        private bool isTimeoutVisible;
        public bool IsTimeoutVisible
        {
            get => isTimeoutVisible;
            set => SetPropertyValue(ref isTimeoutVisible, value);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_LATE_REG_START;

        /// <summary>
        /// Shorthand for the bean's type IDs, which the comparisons throughout this class use.
        /// </summary>
        private BLLateRegistrationType LateRegistrationTypes => bean.LateRegistrationType;

        
        /// <summary>
        /// Stays null until the first BreaksChangedMessage; GetLateRegTimeout throws for null.
        /// </summary>
        private PeriodType? breakPeriodType;
        
        #endregion

        #endregion

        private bool isLateRegUntilLevelByTime;
        public bool IsLateRegUntilLevelByTime
        {
            get => isLateRegUntilLevelByTime;
            set => SetPropertyValue(ref isLateRegUntilLevelByTime, value);
        }

        #region VALIDATE

        private void ValidateOptionChecked()
        {
            Validate(nameof(OptionChecked));
        }
        #endregion

        #region CONTROLS
        /// <summary>
        /// The counter is shown only for the Level type. The change is then broadcast before the
        /// timeout and validation are refreshed.
        /// </summary>
        private void OnSelectedLateRegistrationType()
        {
            LateRegistrationCounterVisible = SelectedLateRegistrationTypeId.Equals(LateRegistrationTypes.Level);
            SendLateRegistrationTypeChangedMessage();
            UpdateTimeoutText();

            ValidateOptionChecked();
        }

        private void OnLateRegistrationProtectionOptionChecked(LateRegistrationProtectionCheckedMessage message)
        {
            // First throws if no item carries the FirstElimination key, so this needs
            // LateRegistrationTypeItems to be filled by Load. Checking protection disables the
            // first-elimination choice, and unchecking it enables that choice again.
            LateRegistrationTypeItems.First(lrItem=>object.Equals(lrItem.Key,LateRegistrationTypes.FirstElimination)).IsEnabled = !message.OptionChecked;
            // uncheck late reg by elimination if checked
            if (SelectedLateRegistrationTypeId.Equals(LateRegistrationTypes.FirstElimination))
            {
                SelectedLateRegistrationTypeId = LateRegistrationTypes.Level;
            }
            // Protection being on forces late registration on and calls OnCheckOption directly so
            // the checked and type messages go out.
            if (message.OptionChecked)
            {
                OptionChecked = true;
                OnCheckOption(OptionChecked);
            }
        }

        /// <summary>
        /// Re-entry affects two rules: the unchecked-state error and the first-elimination
        /// conflict, so both are re-run.
        /// </summary>
        private void OnReEntryCheckedMessage(ReEntryCheckedMessage message)
        {
            reEntryOptionChecked = message.OptionChecked;
            ValidateOptionChecked();
            Validate(nameof(SelectedLateRegistrationTypeId));
        }
        #endregion

        #region CHECK

        protected override void OnCheckOption(bool optionChecked)
        {
            // 2000 is the value SetDefault assigns, so a checked option still at that default
            // takes the latest chips-per-player value instead.
            if (optionChecked && LateRegistrationChipsPerPlayer == 2000m)
            {
                LateRegistrationChipsPerPlayer = chipsPerPlayer;
            }
            messenger.Send(new LateRegistrationCheckedMessage(OptionChecked));
            // Every toggle also resends the selected type, so type listeners always see the
            // current checked flag.
            SendLateRegistrationTypeChangedMessage();
        }

        private void SendLateRegistrationTypeChangedMessage()
        {
            messenger.Send(new LateRegistrationTypeChangedMessage(SelectedLateRegistrationTypeId, OptionChecked));
        }
        #endregion

        #region TIME-LIMITED

        private void OnTimeLimitedLevelsChangedMessage(TimeLimitedLevelsChangedMessage message)
        {
            // When time-limited is unchecked, null switches off the duration cap in the counter
            // validation.
            timeLimitedLevels = message.OptionChecked ? message.TimeLimitedLevels : (int?) null;
            Validate(nameof(LateRegistrationCounter));
        }

        #endregion

        #region UPDATE BREAKS UI
        /// <summary>
        /// Break changes can move the timeout, so the cached values are replaced before the display
        /// is refreshed and Validate is called.
        /// </summary>
        private void OnBreaksChangedMessage(BreaksChangedMessage message)
        {
            SetBreaksInfo(message);
            UpdateTimeoutText();
            Validate();
        }

        private void SetBreaksInfo(BreaksChangedMessage message)
        {
            breakPeriodType = message.BreakPeriodType;
            breaksChecked = message.BreaksChecked;
            breakByLevel = message.BreakByLevel;
            levelLength = message.LevelLength;
            breakLength = message.BreakLength;
            levelCount = message.LevelCount;
        }

        /// <summary>
        /// Builds the values in locals and assigns the bound properties once at the end. With no
        /// type selected, all four keep 0/false.
        /// </summary>
        private void UpdateTimeoutText()
        {
            var timeoutDays = 0;
            var timeoutHours = 0;
            var timeoutMinutes = 0;
            var isTimeOutVisible = false;
            if (SelectedLateRegistrationTypeId is null )
            {
            }else if (SelectedLateRegistrationTypeId.Equals(LateRegistrationTypes.FirstBreak) && breaksChecked && breakByLevel)
            {
                isTimeOutVisible = true;
                // Counts levelCount levels plus one break, since the break count defaults to 1.
                var result = GetLateRegTimeout(levelCount);
                timeoutDays = result.Item1;
                timeoutHours = result.Item2;
                timeoutMinutes = result.Item3;
            }
            else if (SelectedLateRegistrationTypeId.Equals(LateRegistrationTypes.Level))
            {
                if (breaksChecked && breakByLevel)
                {
                    isTimeOutVisible = true;
                    // Integer division: a counter of 7 with levelCount 3 gives 2 breaks; a
                    // levelCount of 0 uses the counter itself.
                    var settingClientCount = levelCount > 0 ? (LateRegistrationCounter / levelCount) : LateRegistrationCounter;
                    var result = GetLateRegTimeout(LateRegistrationCounter, settingClientCount);
                    timeoutDays = result.Item1;
                    timeoutHours = result.Item2;
                    timeoutMinutes = result.Item3;
                } else
                {
                    isTimeOutVisible = true;
                    // For example, a counter of 5 with levelLength 400 gives 2000 minutes: 33
                    // hours and 20 minutes, which becomes 1 day, 9 hours and 20 minutes. With no
                    // break message yet, levelLength is 0, so the timeout shows as visible but
                    // zero.
                    var minutes = RoundMinutes(LateRegistrationCounter * levelLength);
                    var totalHours = minutes / MINUTES_IN_HOUR;
                    timeoutMinutes = minutes % MINUTES_IN_HOUR;
                    timeoutHours = totalHours % HOURS_IN_DAY;
                    timeoutDays = (totalHours / HOURS_IN_DAY);
                }
            }

            TimeoutDays = timeoutDays;
            TimeoutHours = timeoutHours;
            TimeoutMinutes = timeoutMinutes;
            IsTimeoutVisible = isTimeOutVisible;
            
            // Uses only breakByLevel, not breaksChecked, so Level with breaks not by level sets
            // this flag even when breaks are off.
            IsLateRegUntilLevelByTime = SelectedLateRegistrationTypeId != null &&  SelectedLateRegistrationTypeId.Equals(LateRegistrationTypes.Level) && !breakByLevel;
        }

        /// <summary>
        /// Returns (days, hours, minutes): the rounded level minutes plus settingsBreakCount times
        /// breakLength, with the added break amount read in the unit given by breakPeriodType.
        /// </summary>
        private Tuple<int, int, int> GetLateRegTimeout(int settingsLevelCount, int settingsBreakCount = 1)
        {
            var minutes = RoundMinutes(settingsLevelCount * levelLength);
            int timeoutMinutes = minutes % MINUTES_IN_HOUR;
            int totalHours = minutes / MINUTES_IN_HOUR;
            int timeoutDays;

            // breakLength is multiplied before the unit is known; each case below reads the
            // product in its own unit.
            int totalBreakMinutes = settingsBreakCount * breakLength;
            int timeoutHours;
            switch (breakPeriodType)
            {
                // Example: 6 levels of 10 minutes with 1 break of 15 gives 60 minutes, so 1 hour;
                // adding 15 gives (0 days, 1 hour, 15 minutes). Minute overflow carries into
                // hours, and hours carry into days.
                case PeriodType.Minute:
                    timeoutMinutes += totalBreakMinutes % MINUTES_IN_HOUR;
                    timeoutHours = totalBreakMinutes / MINUTES_IN_HOUR;
                    timeoutHours += (timeoutMinutes / MINUTES_IN_HOUR);
                    timeoutMinutes = timeoutMinutes % MINUTES_IN_HOUR;
                    totalHours += timeoutHours;
                    timeoutDays = totalHours / HOURS_IN_DAY;
                    totalHours %= HOURS_IN_DAY;
                    break;
                // The break product is split by 24, so 30 adds 1 day and 6 hours. Minutes come
                // from the levels alone.
                case PeriodType.Hour:
                    timeoutDays = totalBreakMinutes / HOURS_IN_DAY;
                    totalHours += totalBreakMinutes % HOURS_IN_DAY;
                    timeoutDays += totalHours / HOURS_IN_DAY;
                    totalHours %= HOURS_IN_DAY;
                    break;
                // The break product is added straight to days after the level time is normalised
                // into days, hours and minutes.
                case PeriodType.Day:
                    totalHours += (timeoutMinutes / MINUTES_IN_HOUR);
                    timeoutMinutes = timeoutMinutes % MINUTES_IN_HOUR;
                    timeoutDays = totalHours / HOURS_IN_DAY;
                    totalHours %= HOURS_IN_DAY;
                    timeoutDays += totalBreakMinutes;
                    break;
                // Reached when breakPeriodType is null or another value. Callers only reach here
                // after breaksChecked and breakByLevel are set from the same message.
                default:
                    throw new TorsatraException("Unsupported period type");
            }

            return new Tuple<int, int, int> (timeoutDays,totalHours,timeoutMinutes);
        }

        #endregion

        private static int RoundMinutes(double value)
        {
            // Midpoint values round away from zero, so 37.5 minutes becomes 38.
            return (int) Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
            // Fills the items that OnLateRegistrationProtectionOptionChecked searches for the
            // first-elimination entry.
            LateRegistrationTypeItems = ComboUtils.GetGuidItemViewModels(bean.LateRegistrationTypes);
        }

        public override void SetDefault()
        {
            // New settings start with late registration on only for Regular tourneys, at level 1
            // and with no starting stack.
            OptionChecked = TourneyType.Equals(TourneyTypes.Regular);
            LateRegistrationCounter = 1;
            SelectedLateRegistrationTypeId = LateRegistrationTypes.Level;
            StartingStackEnabled = false;
            LateRegistrationChipsPerPlayer = 2000m;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.EnableLateRegistration;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            LateRegistrationCounter = tournamentSetting.LateRegistrationCounter;
            SelectedLateRegistrationTypeId = tournamentSetting.LateRegistrationType;
            // A null stored stack means the starting stack is disabled; in that case the editor
            // falls back to the last cached chips per player.
            StartingStackEnabled = tournamentSetting.LateRegistrationChipsPerPlayer != null;
            LateRegistrationChipsPerPlayer = tournamentSetting.LateRegistrationChipsPerPlayer ?? chipsPerPlayer;
        }

        protected override void SaveInternal()
        {
            tournamentSetting.SetLateRegistration(SelectedLateRegistrationTypeId, LateRegistrationCounter);
            // Mirrors InitCheckedOption: a disabled starting stack is saved as null.
            tournamentSetting.LateRegistrationChipsPerPlayer = StartingStackEnabled ? LateRegistrationChipsPerPlayer : (decimal?)null;
        }

        protected override void Reset()
        {
            tournamentSetting.DisableLateRegistration();
            // Also clears the local flag, so a later check does not bring back a stale starting
            // stack.
            StartingStackEnabled = false;
        }

        /// <summary>
        /// Filled only by SetBreaksInfo and OnChipsPerPlayerChanged; they stay 0/false until those
        /// messages arrive.
        /// </summary>
        private bool breakByLevel;
        private double levelLength;
        private int breakLength;
        private int levelCount;
        private bool breaksChecked;
        private decimal chipsPerPlayer;

        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            switch (property)
            {
                case nameof(LateRegistrationCounter):

                    // Range check applies only when the counter is visible, which means the Level
                    // type is selected.
                    if (LateRegistrationCounterVisible) {
                        if (LateRegistrationCounter < MIN_LATE_REGISTRATION || LateRegistrationCounter > MAX_LATE_REGISTRATION )
                        yield return new ValidationError(
							$"Late registration level must be between {MIN_LATE_REGISTRATION} and {MAX_LATE_REGISTRATION}");
					}

					// For example, with time-limited at 10 levels, a counter of 12 fails while 10
					// passes.
					if (timeLimitedLevels != null && LateRegistrationCounterVisible && LateRegistrationCounter > timeLimitedLevels)
						yield return new ValidationError(
							$"Late registration is set longer than tournament duration ({timeLimitedLevels} levels due to Time-limited settings)");
                    break;
                case nameof(SelectedLateRegistrationTypeId):
                    // Re-entry and first-elimination late registration cannot both be set.
                    if (reEntryOptionChecked && SelectedLateRegistrationTypeId.Equals(LateRegistrationTypes.FirstElimination))
                    {
                        yield return new ValidationError(Resources.RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_FIRST_ELIMINATION_ERROR);
                    }
                    break;
            }
        }

        /// <summary>
        /// While late registration is unchecked, an active re-entry option is an error, so re-entry
        /// needs late registration checked.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateUncheckedOption()
        {
            if (reEntryOptionChecked)
            {
                yield return new ValidationError(Resources.RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_ERROR);
            }
        }
    }
}
