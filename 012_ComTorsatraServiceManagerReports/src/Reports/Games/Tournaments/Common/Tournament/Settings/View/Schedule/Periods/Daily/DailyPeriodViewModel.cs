/*
 * Edits a daily tournament schedule held as a BLDailySchedule: it has an every-N-days interval and
 * weekday and weekend flags. Load binds the object from the settings bean, and Init binds it from
 * a tournament setting and copies its values into bindable properties. Save writes those
 * properties back into the same object, so Init or Load must run before Save can dereference
 * DailySchedule. A stored interval of zero means the every-N-days option is off, and validation
 * rejects a zero interval while that option is on.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Daily
{
    internal class DailyPeriodViewModel : ScheduleViewModel
    {
        private bool isEveryDay;
        private int everyDay;
        private bool isOnWeekdays;
        private bool isOnWeekends;

        public DailyPeriodViewModel(IMessenger messenger)
            : base(messenger)
        {
            RepeatTypeChangedCommand = new DelegateCommand(OnRepeatTypeChanged);
        }

        public override string Caption => "Daily";

        /// <summary>
        /// A typed view of the base Schedule; the getter casts, so a Schedule of any other type
        /// throws InvalidCastException here.
        /// </summary>
        private BLDailySchedule DailySchedule
        {
            get => (BLDailySchedule)Schedule;
            set => Schedule = value;
        }

        public ICommand RepeatTypeChangedCommand { get; }

        public bool IsEveryDay
        {
            get => isEveryDay;
            set => SetPropertyValue(ref isEveryDay, value);
        }

        public int EveryDay
        {
            get => everyDay;
            set => SetPropertyValue(ref everyDay, value);
        }

        public bool IsOnWeekdays
        {
            get => isOnWeekdays;
            set => SetPropertyValue(ref isOnWeekdays, value);
        }

        public bool IsOnWeekends
        {
            get => isOnWeekends;
            set => SetPropertyValue(ref isOnWeekends, value);
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            DailySchedule = bean.DailySchedule;
        }

        public override void SetDefault()
        {
            // Defaults turn the interval option on with a step of one day and leave the weekday
            // and weekend flags as they are.
            IsEveryDay = true;
            EveryDay = 1;
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            DailySchedule = (BLDailySchedule)tournamentSetting.Schedule;
            // The stored interval encodes the option: for example 3 gives IsEveryDay true and
            // EveryDay 3, while 0 gives IsEveryDay false and leaves EveryDay at its previous
            // value.
            IsEveryDay = DailySchedule.EveryDay > 0;
            if (IsEveryDay)
            {
                EveryDay = DailySchedule.EveryDay;
            }
            IsOnWeekdays = DailySchedule.EveryWeekdays;
            IsOnWeekends = DailySchedule.EveryWeekend;
        }

        public override void Save()
        {
            // When the option is off, 0 is written and the typed interval is dropped; this is the
            // reverse of the mapping in Init.
            DailySchedule.EveryDay = isEveryDay ? everyDay : 0;
            DailySchedule.EveryWeekdays = isOnWeekdays;
            DailySchedule.EveryWeekend = isOnWeekends;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only EveryDay is checked, and only while the option is on, so a zero interval is
            // ignored when the option is off.
            if (propertyName == nameof(EveryDay) && IsEveryDay && EveryDay == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
            }
        }

        private void OnRepeatTypeChanged()
        {
            // The EveryDay error depends on IsEveryDay, so it is re-checked whenever the repeat
            // type toggles, before listeners are notified through OnValueChanged.
            Validate(nameof(EveryDay));
            OnValueChanged();
        }
    }
}
