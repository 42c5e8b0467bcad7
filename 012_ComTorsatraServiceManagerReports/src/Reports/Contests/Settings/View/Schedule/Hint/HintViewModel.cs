/*
 * Base for the schedule hints that tell the user when contests will run. The schedule start, the
 * disable flag and the disable date are pushed in from outside, and each real change reruns
 * UpdateRunPeriodHint, which subclasses extend to fill RunFromDate and RunToDate. OnLoad supplies
 * the edit flag and the active contest, whose UTC finish date is converted to the selected zone.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Hint
{
    internal abstract class HintViewModel : BaseViewModel
    {
        /// <summary>
        /// Period rules of the schedule type, used to find period starts and ends for the hint
        /// dates.
        /// </summary>
        protected readonly IPeriod period;

        #region Fields

        private bool isEditMode;

        private DateTime scheduleStartDate;

        private bool disableSchedule;
        private DateTime disableScheduleDate;
        private bool isDisableScheduleDateInPast;

        private bool hasActiveContest;

        private bool noNewContest;

        #endregion Fields

        #region Constructor

        protected HintViewModel(TimeZoneViewModel timeZoneViewModel, ContestSchedulePeriod scheduleType, IPeriod period)
        {
            this.period = period;
            TimeZoneViewModel = timeZoneViewModel;
            RunFromDate = new HintDateViewModel(timeZoneViewModel, scheduleType);
            RunToDate = new HintDateViewModel(timeZoneViewModel, scheduleType);
            ActiveContestFinishDate = new HintDateViewModel(timeZoneViewModel, scheduleType);
        }

        #endregion Constructor

        #region Properties

        public TimeZoneViewModel TimeZoneViewModel { get; }

        public HintDateViewModel RunFromDate { get; }
        public HintDateViewModel RunToDate { get; }

        public bool IsEditMode
        {
            get => isEditMode;
            private set => SetPropertyValue(ref isEditMode, value);
        }

        public DateTime ScheduleStartDate
        {
            protected get => scheduleStartDate;
            set
            {
                // An unchanged value is ignored and a new one recomputes the hint; the setter
                // itself raises no change notification for this property.
                if (scheduleStartDate == value)
                    return;

                scheduleStartDate = value;
                UpdateRunPeriodHint();
            }
        }

        public bool DisableSchedule
        {
            protected get => disableSchedule;
            set
            {
                if (disableSchedule == value)
                    return;

                disableSchedule = value;
                // Both the flag and the date go through OnDisableScheduleChanged, so either change
                // refreshes the past-date flag and the hint.
                OnDisableScheduleChanged();
            }
        }
        public DateTime DisableScheduleDate
        {
            protected get => disableScheduleDate;
            set
            {
                if (disableScheduleDate == value)
                    return;

                disableScheduleDate = value;
                OnDisableScheduleChanged();
            }
        }
        public bool IsDisableScheduleDateInPast
        {
            get => isDisableScheduleDateInPast;
            private set => SetPropertyValue(ref isDisableScheduleDateInPast, value);
        }

        public bool HasActiveContest
        {
            get => hasActiveContest;
            private set => SetPropertyValue(ref hasActiveContest, value);
        }
        public HintDateViewModel ActiveContestFinishDate { get; }

        public bool NoNewContest
        {
            get => noNewContest;
            private set => SetPropertyValue(ref noNewContest, value);
        }

        #endregion Properties

        #region Public Methods

        public void SetDefault()
        {
            IsEditMode = false;
        }

        public void OnLoad(bool isEditMode, CurrentContest currentContest)
        {
            IsEditMode = isEditMode;

            // Without a current contest, HasActiveContest and the finish date keep their previous
            // values.
            if (currentContest == null)
                return;

            HasActiveContest = currentContest.Status == ContestStatus.Active;
            // OnLoad does not rerun the hint, so the new active-contest values take effect at the
            // next schedule, disable or time-zone change.
            ActiveContestFinishDate.DateTime = TimeZoneViewModel.SelectedTimeZoneItem.TimeZone.FromUtc(currentContest.FinishDate);
        }

        public void OnTimeZoneChanged()
        {
            RunFromDate.OnTimeZoneChanged();
            RunToDate.OnTimeZoneChanged();
            // Date flags are refreshed explicitly first, because the rebuild may assign the same
            // dates again, and an unchanged date does not rerun its flag update.
            UpdateRunPeriodHint();
        }

        #endregion Public Methods

        private void OnDisableScheduleChanged()
        {
            // Past only while disabling is on, and only when strictly earlier than Now in the
            // selected zone.
            IsDisableScheduleDateInPast = DisableSchedule && DisableScheduleDate < TimeZoneViewModel.SelectedTimeZoneItem.Now;
            UpdateRunPeriodHint();
        }

        protected virtual void UpdateRunPeriodHint()
        {
            if (HasActiveContest)
            {
                // True when an active contest ends after the schedule start, the schedule is
                // disabled, and the next period after that contest's finish starts later than the
                // disable date, so no further contest fits. Daily example: finish 10 Mar 18:00,
                // next start 11 Mar 00:00, disable 10 Mar 23:00 gives true; disable 12 Mar gives
                // false.
                NoNewContest = ScheduleStartDate < ActiveContestFinishDate.DateTime
                    && DisableSchedule && period.GetNextPeriodStart(ActiveContestFinishDate.DateTime) > DisableScheduleDate;
            }
            else
            {
                NoNewContest = false;
            }
        }
    }
}
