/*
 * Edits a repeating contest schedule: a start date, an optional disable date, and a lottery period
 * count. An IPeriod strategy from the subclass supplies the period math. SetDefault places the
 * start at the next period boundary after Now and the disable date at that period's end, while
 * OnLoad snaps stored dates to period bounds. Each date or toggle change re-validates
 * DisableScheduleDate and pushes the new value to both hint view models, and date changes are
 * first corrected for the zone. Start and time-zone edits are tracked by isChanged and disable
 * edits by isDisableChanged; in edit mode, validation waits for either one. Only
 * DisableScheduleDate is validated here.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using NodaTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Hint;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal abstract class PeriodicalViewModel : PeriodViewModel
    {
        /// <summary>
        /// Latest allowed year for the disable date.
        /// </summary>
        private const int FinishDateMaxYear = 2100;

        /// <summary>
        /// Period rules that are also handed to both hint view models.
        /// </summary>
        private readonly IPeriod period;

        private DateTime scheduleStartDate;

        private bool disableSchedule;

        private DateTime disableScheduleDate;

        private bool isDisableScheduleDateValid;

        /// <summary>
        /// Captured in OnLoad; in edit mode it decides whether the disable date also has to lie in
        /// the future.
        /// </summary>
        private bool isSettingEnabled;

        private int lotteryPeriod;

        private bool isLoaded;

        /// <summary>
        /// Set by start-date and time-zone changes after loading.
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// Set by toggling DisableSchedule or changing its date after loading; either change flag
        /// unlocks edit-mode validation.
        /// </summary>
        private bool isDisableChanged;

        protected PeriodicalViewModel(TimeZoneViewModel timeZoneViewModel, ContestSchedulePeriod periodType,
            IPeriod period) : base(timeZoneViewModel)
        {
            PeriodType = periodType;

            this.period = period;

            // Both hints get the same zone, period type and period, and later receive every start,
            // toggle and disable-date change.
            StartHintViewModel = new StartHintViewModel(timeZoneViewModel, periodType, period);
            DisableHintViewModel = new DisableHintViewModel(timeZoneViewModel, periodType, period);
        }

        public ContestSchedulePeriod PeriodType { get; }

        public DateTime ScheduleStartDate
        {
            get => scheduleStartDate;
            set
            {
                if (SetPropertyValue(ref scheduleStartDate, value))
                {
                    OnScheduleStartDateChanged();
                }
            }
        }

        public bool DisableSchedule
        {
            get => disableSchedule;
            set
            {
                if (SetPropertyValue(ref disableSchedule, value))
                {
                    OnDisableScheduleChanged();
                }
            }
        }

        public DateTime DisableScheduleDate
        {
            get => disableScheduleDate;
            set
            {
                if (SetPropertyValue(ref disableScheduleDate, value))
                {
                    OnDisableScheduleDateChanged();
                }
            }
        }

        public bool IsDisableScheduleDateValid
        {
            get => isDisableScheduleDateValid;
            set => SetPropertyValue(ref isDisableScheduleDateValid, value);
        }

        public int LotteryPeriod
        {
            get => lotteryPeriod;
            set => SetPropertyValue(ref lotteryPeriod, value);
        }

        public StartHintViewModel StartHintViewModel { get; }

        public HintViewModel DisableHintViewModel { get; }

        public override void SetDefault()
        {
            StartHintViewModel.SetDefault();
            DisableHintViewModel.SetDefault();

            // Example with WeeklyPeriod: the start becomes the start of Now's week plus seven
            // days, and the disable date becomes the end of that week, with disabling off and one
            // lottery period.
            ScheduleStartDate = period.GetNextPeriodStart(Now);

            DisableSchedule = false;
            DisableScheduleDate = period.GetPeriodEnd(ScheduleStartDate);

            LotteryPeriod = 1;
        }

        public override void OnLoad(ContestSettingStatus settingStatus, ContestSchedule schedule, CurrentContest currentContest,
            bool hasContests)
        {
            isSettingEnabled = settingStatus == ContestSettingStatus.Enabled;

            // IsEditMode is passed on and read below, so it has to be set before OnLoad.
            StartHintViewModel.OnLoad(IsEditMode, currentContest);
            DisableHintViewModel.OnLoad(IsEditMode, currentContest);

            if (schedule.StartDate != null)
            {
                // The start is truncated and the finish extended by the IPeriod rules; with
                // isLoaded still false, these assignments do not count as edits.
                ScheduleStartDate = period.TruncatePeriod(schedule.StartDate.Value);
            }

            // A schedule without a finish date has disabling turned off, and the disable date
            // keeps its earlier value.
            DisableSchedule = schedule.FinishDate != null;

            if (schedule.FinishDate != null)
            {
                DisableScheduleDate = period.ExtendPeriod(schedule.FinishDate.Value);
            }

            if (schedule.PeriodsCount != null)
            {
                LotteryPeriod = schedule.PeriodsCount.Value;
            }

            // Initial validity holds when disabling is off, when editing a disabled setting, or
            // when the disable date is after Now; the order against the start is not checked here.
            IsDisableScheduleDateValid = !DisableSchedule || (IsEditMode && !isSettingEnabled) || IsDisableDateInFuture();

            isLoaded = true;
        }

        public override ContestSchedule Save()
        {
            // FinishDate is saved only while DisableSchedule is on; otherwise it is null, although
            // DisableScheduleDate keeps a value.
            return new ContestSchedule(PeriodType)
            {
                StartDate = ScheduleStartDate,
                FinishDate = DisableSchedule ? DisableScheduleDate : (DateTime?)null,
                PeriodsCount = LotteryPeriod
            };
        }

        public override void OnTimeZoneChanged()
        {
            if (isLoaded && !isChanged)
            {
                // A zone change counts as a start edit, which lets edit-mode validation run.
                isChanged = true;
            }

            // When the correction changes a value, the setters run their handlers, so the hints
            // may already be updated before the explicit calls below.
            ScheduleStartDate = CorrectDateTime(ScheduleStartDate);
            DisableScheduleDate = CorrectDateTime(DisableScheduleDate);

            // Validation runs even if neither date moved, because Now and therefore the future
            // check depend on the zone.
            Validate(nameof(DisableScheduleDate));

            StartHintViewModel.OnTimeZoneChanged();
            DisableHintViewModel.OnTimeZoneChanged();
        }

        private void OnScheduleStartDateChanged()
        {
            if (isLoaded && !isChanged)
            {
                isChanged = true;
            }

            // If the correction alters the value, the setter re-enters this handler with the
            // corrected date; the recursion ends once the value is stable.
            ScheduleStartDate = CorrectDateTime(ScheduleStartDate);

            Validate(nameof(DisableScheduleDate));

            StartHintViewModel.ScheduleStartDate = ScheduleStartDate;
            DisableHintViewModel.ScheduleStartDate = ScheduleStartDate;
        }

        private void OnDisableScheduleChanged()
        {
            if (isLoaded && !isDisableChanged)
            {
                isDisableChanged = true;
            }

            // Turning disabling on subjects DisableScheduleDate to the rules below; turning it off
            // makes validation return no errors.
            Validate(nameof(DisableScheduleDate));

            StartHintViewModel.DisableSchedule = DisableSchedule;
            DisableHintViewModel.DisableSchedule = DisableSchedule;
        }

        private void OnDisableScheduleDateChanged()
        {
            if (isLoaded && !isDisableChanged)
            {
                isDisableChanged = true;
                // Here validation is requested only together with the first post-load flip of
                // isDisableChanged.
                Validate(nameof(DisableScheduleDate));
            }

            DisableScheduleDate = CorrectDateTime(DisableScheduleDate);

            StartHintViewModel.DisableScheduleDate = DisableScheduleDate;
            DisableHintViewModel.DisableScheduleDate = DisableScheduleDate;
        }

        protected virtual bool IsDisableDateAfterStartDate()
        {
            // Strictly later, so a disable date equal to the start fails; it reads the backing
            // field, which holds the same value as ScheduleStartDate.
            return DisableScheduleDate > scheduleStartDate;
        }

        protected virtual bool IsDisableDateInFuture()
        {
            return DisableScheduleDate > Now;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // No checks run while disabling is off, or for any other property.
            if (!DisableSchedule || propertyName != nameof(DisableScheduleDate))
            {
                yield break;
            }

            // This check does not return early, so an order error can follow it; a later
            // assignment on the paths below replaces this false.
            if (DisableScheduleDate.Year > FinishDateMaxYear)
            {
                IsDisableScheduleDateValid = false;
                yield return new ValidationError($"Finish date year must be less than or equal to {FinishDateMaxYear}");
            }

            var isDisableDateAfterStartDate = IsDisableDateAfterStartDate();
            var isDisableDateInFuture = IsDisableDateInFuture();

            // For a new schedule, the disable date has to be after both the start and Now, and one
            // message covers either failure.
            if (!IsEditMode)
            {
                IsDisableScheduleDateValid = isDisableDateAfterStartDate && isDisableDateInFuture;

                if (!IsDisableScheduleDateValid)
                {
                    yield return new ValidationError("Finish date must be later than the Start date");
                }

                yield break;
            }

            // In edit mode, an untouched schedule keeps the validity computed in OnLoad.
            if (!isChanged && !isDisableChanged)
            {
                yield break;
            }

            // With an enabled setting, each failed condition gets its own error, so a disable date
            // before both the start and Now yields two errors.
            if (isSettingEnabled)
            {
                IsDisableScheduleDateValid = isDisableDateAfterStartDate && isDisableDateInFuture;

                if (!isDisableDateAfterStartDate)
                {
                    yield return new ValidationError("Finish date must be later than Start date");
                }

                if (!isDisableDateInFuture)
                {
                    yield return new ValidationError("Finish date must be in the future");
                }
            }
            else
            {
                // With a disabled setting, a past disable date is allowed; only the order against
                // the start counts.
                IsDisableScheduleDateValid = isDisableDateAfterStartDate;

                if (!IsDisableScheduleDateValid)
                {
                    yield return new ValidationError("Finish date must be later than Start date");
                }
            }
        }
    }
}
