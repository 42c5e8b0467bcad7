/*
 * Edits a tournament's break-by-time settings: a break length in minutes and a break period chosen
 * from the bean's period list. Load stores the bean, fills the period list and picks the length
 * limit; SetDefault and Save both read the bean, so Load must come first. SetTournamentSetting and
 * Save move values between the stored setting and these fields. Length errors are reported only
 * while the last BreaksChangedMessage said breaks are on and not scheduled by level.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game.Break
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common.GUI;
	using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
	using Com.Torsatra.ServiceManager.UIComponents.WPF;
	using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
    using DevExpress.Mvvm;

	internal class BreakByTimeViewModel : BaseValidateViewModel
    {
        private const int BREAK_LENGTH_MIN = 1;
        private const int BREAK_LENGTH_MAX = 29;
        private const int TEST_MODE_BREAK_LENGTH_MAX = 9;
        private TournamentSettingsBean bean;
        private int breakLength;
        /// <summary>
        /// Upper bound for BreakLength, set by Load to 9 or 29.
        /// </summary>
        private int breakLengthMax;
        private BLBaseGUID selectedBreakPeriodType;
        private ObservableCollection<GuidItemViewModel> breakPeriodTypes;
        /// <summary>
        /// True only while breaks are on and scheduled by time.
        /// </summary>
        private bool breakByTimeChecked;

        public BreakByTimeViewModel(IMessenger messenger)
        {
            messenger.Register<BreaksChangedMessage>(this, OnBreaksChangedMessage);
        }

        public ObservableCollection<GuidItemViewModel> BreakPeriodTypes
        {
            get { return breakPeriodTypes; }
            set { SetPropertyValue(ref breakPeriodTypes, value); }
        }

        public BLBaseGUID SelectedBreakPeriodType
        {
            get { return selectedBreakPeriodType; }
            set { SetPropertyValue(ref selectedBreakPeriodType, value); }
        }

        public int BreakLength
        {
            get { return breakLength; }
            set { SetPropertyValue(ref breakLength, value); }
        }

        private BLTournamentBreakPeriod TournamentBreakPeriod => bean.TournamentBreakPeriods;

        private void OnBreaksChangedMessage(BreaksChangedMessage message)
        {
            breakByTimeChecked = message.BreaksChecked && !message.BreakByLevel;
            Validate();
        }

        public void SetDefault()
        {
            BreakLength = 1;
            // Default is a length of 1 with the bean's hour period.
            SelectedBreakPeriodType = TournamentBreakPeriod.Hour;
        }

        public void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
            var breakLengthDictionary = bean.TournamentBreakPeriodsDictionary;
            BreakPeriodTypes = ComboUtils.GetGuidItemViewModels(breakLengthDictionary);
            // If the period list offers a ten-minute entry the limit is 9, otherwise 29; for
            // example, a length of 10 is rejected in the first case and accepted in the second.
            breakLengthMax = breakLengthDictionary.ContainsKey(TournamentBreakPeriod.TenMinutes)
                ? TEST_MODE_BREAK_LENGTH_MAX
                : BREAK_LENGTH_MAX;
        }

        public void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            // A null stored period keeps the current selection.
            if (tournamentSetting.BreakPeriod != null)
            {
                SelectedBreakPeriodType = tournamentSetting.BreakPeriod;
            }

            // Only the count from the parsed length is taken; the unit is not read here, and Save
            // always writes the count back as minutes.
            BreakLength = PeriodTypesConverter.ParsePeriod(tournamentSetting.BreakLength).Item1;
        }

        public void Save(BLBaseTournamentSetting tournamentSetting)
        {
            tournamentSetting.BreakLength = PeriodTypesConverter.GetPeriod(BreakLength, PeriodType.Minute);
            tournamentSetting.BreakPeriod = SelectedBreakPeriodType;
            tournamentSetting.BreakScheduleType = bean.TournamentBreakTypes.ByTime;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (!breakByTimeChecked)
            {
                yield break;
            }

            if (propertyName == "BreakLength")
            {
                // Both bounds are inclusive: with a limit of 29, lengths 1 through 29 pass and 0
                // or 30 fail.
                if (BreakLength < BREAK_LENGTH_MIN || BreakLength > breakLengthMax)
                {
                    yield return new ValidationError($"Break length must be between {BREAK_LENGTH_MIN} and {breakLengthMax}", false);
                }
            }
        }
    }
}
