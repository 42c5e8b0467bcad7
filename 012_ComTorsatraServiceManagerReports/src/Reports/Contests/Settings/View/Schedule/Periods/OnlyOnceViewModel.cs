/*
 * Edits a one-off contest schedule made of a start and a finish date, both read and shown in the
 * selected time zone. Setting either date runs a change handler. The handler sends both dates
 * through the messenger, marks the schedule as edited once loading is over, shifts the value
 * through CorrectDateTime, and refreshes the this-year and in-the-past flags. OnLoad fills the
 * dates and three edit-mode state flags from a stored schedule, and sets isLoaded only at its end,
 * so loading does not count as an edit. Save packs the two dates into a ContestSchedule, and
 * ValidateProperty attaches every error and warning to FinishDate.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using DevExpress.Mvvm;
using NodaTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal class OnlyOnceViewModel : PeriodViewModel
    {
        /// <summary>
        /// Upper bound for the finish date's year; a later year yields an error in
        /// ValidateProperty.
        /// </summary>
        private const int FinishDateMaxYear = 2100;

        private readonly IMessenger messenger;

        private DateTime startDate;

        private bool isStartDateInThisYear;

        private bool isStartDateInPast;

        private DateTime finishDate;

        private bool isFinishDateInThisYear;

        private bool isFinishDateValid;

        private bool isFinishDateInPast;

        /// <summary>
        /// At most one of these three flags is true, and all are false outside edit mode; OnLoad
        /// computes them and they choose which past-finish-date rule ValidateProperty applies.
        /// </summary>
        private bool isDisabledHasContest;

        private bool isEnabledNoContest;

        private bool isEnabledHasActiveContest;

        /// <summary>
        /// Set at the end of OnLoad; until then date changes are not treated as user edits.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Becomes true on the first date change after loading and stays true; in edit mode the
        /// order, past-date and drop checks are skipped until it is set.
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// Last value passed to OnEnableNowChanged; outside edit mode it turns a past finish date
        /// into an error.
        /// </summary>
        private bool isEnableNow;

        /// <summary>
        /// Optional number of prize drops; when set, the period has to last longer than this many
        /// minutes.
        /// </summary>
        private int? prizeDropsNumber;

        public OnlyOnceViewModel(TimeZoneViewModel timeZoneViewModel, IMessenger messenger) : base(timeZoneViewModel)
        {
            this.messenger = messenger;
        }

        public DateTime StartDate
        {
            get => startDate;
            set
            {
                if (SetPropertyValue(ref startDate, value))
                {
                    OnStartDateChanged();
                }
            }
        }

        public bool IsStartDateInThisYear
        {
            get => isStartDateInThisYear;
            set => SetPropertyValue(ref isStartDateInThisYear, value);
        }

        public bool IsStartDateInPast
        {
            get => isStartDateInPast;
            set => SetPropertyValue(ref isStartDateInPast, value);
        }

        public DateTime FinishDate
        {
            get => finishDate;
            set
            {
                if (SetPropertyValue(ref finishDate, value))
                {
                    OnFinishDateChanged();
                }
            }
        }

        public bool IsFinishDateInThisYear
        {
            get => isFinishDateInThisYear;
            set => SetPropertyValue(ref isFinishDateInThisYear, value);
        }

        public bool IsFinishDateValid
        {
            get => isFinishDateValid;
            set => SetPropertyValue(ref isFinishDateValid, value);
        }

        public bool IsFinishDateInPast
        {
            get => isFinishDateInPast;
            set => SetPropertyValue(ref isFinishDateInPast, value);
        }

        public bool IsDisabledHasContest
        {
            get => isDisabledHasContest;
            set => SetPropertyValue(ref isDisabledHasContest, value);
        }

        public bool IsEnabledNoContest
        {
            get => isEnabledNoContest;
            set => SetPropertyValue(ref isEnabledNoContest, value);
        }

        public bool IsEnabledHasActiveContest
        {
            get => isEnabledHasActiveContest;
            set => SetPropertyValue(ref isEnabledHasActiveContest, value);
        }

        public bool IsChanged
        {
            get => isChanged;
            set => SetPropertyValue(ref isChanged, value);
        }

        public override void SetDefault()
        {
            StartDate = Now.TruncateToDays();
            FinishDate = Now.ExtentsToDays();
        }

        public override void OnLoad(ContestSettingStatus settingStatus, ContestSchedule schedule,
            CurrentContest currentContest, bool hasContests)
        {
            // A null date in the stored schedule keeps whatever the property held before, such as
            // the SetDefault value; with isLoaded still false, these assignments do not set
            // IsChanged.
            if (schedule.StartDate != null)
            {
                StartDate = schedule.StartDate.Value;
            }

            if (schedule.FinishDate != null)
            {
                FinishDate = schedule.FinishDate.Value;
            }

            var isSettingEnabled = settingStatus == ContestSettingStatus.Enabled;
            // A null currentContest makes this comparison false, so it counts as no active
            // contest.
            var isContestActive = currentContest?.Status == ContestStatus.Active;

            // Example: in edit mode with the setting enabled and the contest active, only
            // IsEnabledHasActiveContest is true; with the setting disabled and hasContests false,
            // all three stay false. IsEditMode is read here, so it has to be set before OnLoad.
            IsDisabledHasContest = IsEditMode && !isSettingEnabled && hasContests;
            IsEnabledNoContest = IsEditMode && isSettingEnabled && !isContestActive;
            IsEnabledHasActiveContest = IsEditMode && isSettingEnabled && isContestActive;

            isLoaded = true;
        }

        public override ContestSchedule Save()
        {
            return new ContestSchedule(ContestSchedulePeriod.OnlyOnce)
            {
                StartDate = StartDate,
                FinishDate = FinishDate
            };
        }

        public override void OnTimeZoneChanged()
        {
            // Running both handlers again re-corrects the dates for the new zone and recomputes
            // the year and past flags, since Now depends on the zone.
            OnStartDateChanged();
            OnFinishDateChanged();
        }

        public override void OnEnableNowChanged(bool enableNow)
        {
            isEnableNow = enableNow;

            // The enable-now flag only affects FinishDate rules, so only that property is
            // re-validated.
            Validate(nameof(FinishDate));
        }

        public void SetPrizeDropsNumber(int? prizeDropsNumber)
        {
            this.prizeDropsNumber = prizeDropsNumber;
        }

        private void OnStartDateChanged()
        {
            // The message goes out before correction; if CorrectDateTime changes the date, the
            // setter re-enters this handler and a second message carries the corrected value.
            SendDateTimeChangedMessage();

            if (isLoaded && !isChanged)
            {
                IsChanged = true;
            }
            // The setter re-enters this handler only when the value changes; on that second pass
            // the date is already valid in the zone, so the recursion stops.
            StartDate = CorrectDateTime(StartDate);

            IsStartDateInThisYear = StartDate.Year == Now.Year;
            IsStartDateInPast = StartDate < Now;

            // The start date takes part in the finish-date rules, so FinishDate rather than
            // StartDate is re-validated.
            Validate(nameof(FinishDate));
        }

        public void SendDateTimeChangedMessage()
        {
            messenger?.Send(new OnlyOnceScheduleChangedMessage(StartDate, FinishDate));
        }

        private void OnFinishDateChanged()
        {
            SendDateTimeChangedMessage();

            // Here FinishDate validation is requested only together with the first post-load flip
            // of IsChanged.
            if (isLoaded && !isChanged)
            {
                IsChanged = true;
                Validate(nameof(FinishDate));
            }

            FinishDate = CorrectDateTime(FinishDate);

            IsFinishDateInThisYear = FinishDate.Year == Now.Year;
            IsFinishDateInPast = FinishDate < Now;

        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Every rule concerns FinishDate, and any other property yields nothing. Because this
            // is an iterator, the IsFinishDateValid assignments take effect only as the caller
            // enumerates.
            if (propertyName != nameof(FinishDate)) yield break;

            if (FinishDate.Year > FinishDateMaxYear)
            {
                IsFinishDateValid = false;
                yield return new ValidationError($"Finish date year must be less than or equal to {FinishDateMaxYear}");
            }

            // This check and the year check above run before the unchanged-edit-mode exit below,
            // so they also apply to freshly loaded data.
            if (!IsEditMode && isEnableNow && FinishDate < Now)
            {
                IsFinishDateValid = false;
                yield return new ValidationError("Finish date already passed");
            }

            // In edit mode, nothing past this point is checked until a date has been changed.
            if (IsEditMode && !isChanged)
            {
                yield break;
            }

            // The finish has to be at least one minute after the start: with a start at 10:00,
            // 10:00:59 fails and 10:01 passes. This assignment overrides any false set by the
            // checks above.
            IsFinishDateValid = FinishDate >= startDate.AddMinutes(1);

            if (!IsFinishDateValid)
            {
                yield return new ValidationError("Finish date must be later than Start date");
            }

            // With an enabled setting and no active contest, a past finish date is only a warning;
            // with an active contest the next block makes it an error.
            if (IsEnabledNoContest && FinishDate < Now)
            {
                yield return new ValidationError(
                    ErrorType.Warning,
                    "Finish date has passed\n" +
                    "Setting will be disabled and active contest will be forcibly closed");
            }

            if (IsEnabledHasActiveContest && FinishDate < Now)
            {
                IsFinishDateValid = false;
                yield return new ValidationError("Finish date already passed");
            }

            // The span has to exceed one minute per drop: from 10:00 to 10:30 with 30 drops, the
            // span equals 30 minutes and fails, while 29 drops pass.
            if (prizeDropsNumber != null && FinishDate - StartDate <= TimeSpan.FromMinutes(prizeDropsNumber.Value))
            {
                yield return new ValidationError(
                    $"{prizeDropsNumber} drops cannot be distributed during the period.\n" +
                    $"Please reduce the number of drops.");
            }
        }
    }
}
