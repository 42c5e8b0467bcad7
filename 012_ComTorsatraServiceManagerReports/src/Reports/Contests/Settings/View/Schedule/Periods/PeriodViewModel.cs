/*
 * Base for the contest-schedule period editors. It holds the shared time-zone view model and the
 * lottery and edit-mode flags. It also fixes the lifecycle that subclasses fill in: SetDefault or
 * OnLoad to set values, Save to build a ContestSchedule, and optional hooks for time-zone and
 * enable-now changes. Now and CorrectDateTime both read the currently selected zone, so their
 * results follow that selection.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
    internal abstract class PeriodViewModel : BaseValidateViewModel
    {
        private bool isLottery;
        private bool isEditMode;

        public TimeZoneViewModel TimeZoneViewModel { get; }

        public bool IsLottery
        {
            get => isLottery;
            set => SetPropertyValue(ref isLottery, value);
        }

        public bool IsEditMode
        {
            get => isEditMode;
            set => SetPropertyValue(ref isEditMode, value);
        }

        protected PeriodViewModel(TimeZoneViewModel timeZoneViewModel)
        {
            TimeZoneViewModel = timeZoneViewModel;
        }

        public abstract void SetDefault();

        public abstract void OnLoad(ContestSettingStatus settingStatus, ContestSchedule schedule, CurrentContest currentContest,
            bool hasContests);

        public abstract ContestSchedule Save();

        public virtual void OnTimeZoneChanged()
        {
        }

        public virtual void OnEnableNowChanged(bool enableNow)
        {
        }

        protected DateTime Now => TimeZoneViewModel.SelectedTimeZoneItem.Now;

        /// <summary>
        /// Places the wall-clock value in the selected zone using NodaTime's lenient rules and
        /// returns the local time. A time inside a daylight-saving gap moves forward by the gap
        /// length, so 02:30 in a 02:00 to 03:00 gap becomes 03:30. Ambiguous and ordinary times
        /// keep their value.
        /// </summary>
        protected DateTime CorrectDateTime(DateTime dateTime)
        {
            return LocalDateTime.FromDateTime(dateTime).InZoneLeniently(TimeZoneViewModel.SelectedTimeZoneItem.TimeZone).ToDateTimeUnspecified();
        }
    }
}
