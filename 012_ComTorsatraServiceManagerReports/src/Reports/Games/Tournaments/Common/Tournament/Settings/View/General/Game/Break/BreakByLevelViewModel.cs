/*
 * Edits a tournament's break-by-level settings: how long a break lasts, as a count plus a minute,
 * hour or day unit, and how many levels pass before each break. Load must run first, since it
 * stores the settings bean that Save reads and fills the unit list. Then SetDefault or
 * SetTournamentSetting fill the fields, and Save writes them back. Each changed field calls the
 * callback passed to the constructor. Errors are reported only while the last BreaksChangedMessage
 * said breaks are on and scheduled by level.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game.Break
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Com.Torsatra.ServiceManager.Reports.Common.GUI;
	using Com.Torsatra.ServiceManager.Reports.Properties;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
	using Com.Torsatra.ServiceManager.UIComponents.WPF;
	using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
	using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
    using DevExpress.Mvvm;

    internal class BreakByLevelViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Called after any of the three editable values actually changes, including the changes
        /// SetDefault and SetTournamentSetting make; it may be null.
        /// </summary>
        private readonly Action breakSettingChangedAction;
        private TournamentSettingsBean bean;
        private int breakLength;
        private int levelsBefore;
        private PeriodType? selectedBreakLengthPeriodType;

        private ObservableCollection<ItemViewModel<PeriodType>> breakLengthPeriods;
        /// <summary>
        /// True only while breaks are enabled and set to by-level; it stays false until the first
        /// message arrives, so no errors are reported before then.
        /// </summary>
        private bool breakByLevelChecked;

        public BreakByLevelViewModel(IMessenger messenger, Action onBreakSettingChangedAction)
        {
            breakSettingChangedAction = onBreakSettingChangedAction;
            messenger.Register<BreaksChangedMessage>(this, OnBreaksChangedMessage);
        }

        public ObservableCollection<ItemViewModel<PeriodType>> BreakLengthPeriods
        {
            get { return breakLengthPeriods; }
            set { SetPropertyValue(ref breakLengthPeriods, value); }
        }

        public int BreakLength
        {
            get { return breakLength; }
            set
            {
                if (SetPropertyValue(ref breakLength, value))
                {
                    breakSettingChangedAction?.Invoke();
                }
            }
        }

        public PeriodType? SelectedBreakLengthPeriodType
        {
            get { return selectedBreakLengthPeriodType; }
            set
            {
                if (SetPropertyValue(ref selectedBreakLengthPeriodType, value))
                {
                    breakSettingChangedAction?.Invoke();
                }
            }
        }

        public int LevelsBefore
        {
            get { return levelsBefore; }
            set
            {
                if (SetPropertyValue(ref levelsBefore, value))
                {
                    breakSettingChangedAction?.Invoke();
                }
            }
        }

        private void OnBreaksChangedMessage(BreaksChangedMessage message)
        {
            // Validate runs right after the flag is updated, so existing errors appear or clear as
            // soon as the break mode is switched.
            breakByLevelChecked = message.BreaksChecked && message.BreakByLevel;
            Validate();
        }

        public void SetDefault()
        {
            // Defaults are 5 minutes and 7 levels; each assignment that changes a value fires the
            // callback, so this can call it up to three times.
            BreakLength = 5;
            SelectedBreakLengthPeriodType = PeriodType.Minute;
            LevelsBefore = 7;
        }

        public void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
            BreakLengthPeriods = ComboUtils.GetItemViewModels(PeriodTypesConverter.MinuteHourDayDictionary);
        }

        public void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            // A zero length leaves the current count and unit as they are, so defaults survive
            // when the stored setting has no break length.
            if (tournamentSetting.BreakLength != TimeSpan.Zero)
            {
                var breakLengthTuple = PeriodTypesConverter.ParsePeriod(tournamentSetting.BreakLength);
                BreakLength = breakLengthTuple.Item1;
                SelectedBreakLengthPeriodType = breakLengthTuple.Item2;
            }

            LevelsBefore = tournamentSetting.LevelsBeforeBreak;
        }

        public void Save(BLBaseTournamentSetting tournamentSetting)
        {
            if (SelectedBreakLengthPeriodType.HasValue)
            {
                // With no unit selected the stored break length is left untouched; the schedule
                // type and level count are still written.
                tournamentSetting.BreakLength = PeriodTypesConverter.GetPeriod(BreakLength, SelectedBreakLengthPeriodType.Value);
            }
            // Needs the bean stored by Load.
            tournamentSetting.BreakScheduleType = bean.TournamentBreakTypes.ByLevel;
            tournamentSetting.LevelsBeforeBreak = LevelsBefore;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (!breakByLevelChecked)
            {
                yield break;
            }

            // The property names are matched as strings, so renaming BreakLength or LevelsBefore
            // without updating these literals turns the checks off. Only an exact zero is reported
            // here.
            if (propertyName == "BreakLength" && BreakLength == 0)
            {
                yield return new ValidationError(Resources.BREAK_LENGTH_CANT_BE_NULL, false);
            }

            if (propertyName == "LevelsBefore" && LevelsBefore == 0)
            {
                yield return new ValidationError(Resources.LEVELS_BEFORE_BREAK_CANT_BE_NULL, false);
            }
        }
    }
}
