/*
 * Edits the schedule part of a tournament setting. It holds one start-time editor for one-off
 * schedules and one for periodical ones, five period editors of which PeriodViewModel is the
 * active one, and disable, timeline, announcement and notification editors. Data comes in through
 * Load (the bean), SetTournamentSetting and Init, which picks the period editor that matches the
 * stored schedule type and spreads start dates, time zone and passwords into the editors. Save
 * reverses this, writing the editors' values back into the schedule object and the setting. Load
 * must run before Init, which reads the stored bean, and SetTournamentSetting must run before
 * Save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Disable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Notification;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Daily;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Hourly;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Monthly;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Once;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Weekly;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using NodaTime;
using NodaTime.Extensions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Common.NotifyPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule
{
    internal class TournamentSettingScheduleViewModel : BaseValidateViewModel
    {
        #region Fields

        private readonly IMessenger messenger;
        /// <summary>
        /// Stored by Load; Init reads schedule types, password types and the read-only flag from
        /// it, so calling Init before Load throws NullReferenceException.
        /// </summary>
        private TournamentSettingsBean bean;
        /// <summary>
        /// Set by SetTournamentSetting and written by Save (passwords and schedule); Init works on
        /// its own argument instead of this field.
        /// </summary>
        private BLBaseTournamentSetting tournamentSetting;

        /// <summary>
        /// Backs PeriodViewModel; it stays null until SetDefault or Init assigns a period editor,
        /// and Init, Save and OnScheduleTypeChanged all dereference it.
        /// </summary>
        private ScheduleViewModel periodViewModel;

        #endregion

        #region Constructor

        public TournamentSettingScheduleViewModel(IMessenger messenger,
                                                  PasswordService passwordService,
                                                  MessageTemplateNavigationService messageTemplateNavigationService,
                                                  ScheduleTimelineRepository timelineRepository,
                                                  IReadOnlyCollection<string> timeZoneIds)
        {
            this.messenger = messenger;
            // A ScheduleSaveRequestMessage on the shared messenger runs Save and then a timeline
            // reload, so the tournament setting and an active period editor must already be set
            // when one arrives.
            messenger.Register<ScheduleSaveRequestMessage>(this, OnRefreshTimeline);

            ScheduleTypeChanged = new DelegateCommand(OnScheduleTypeChanged);
            // The one-off and periodical schedules get separate start editors, each keeping its
            // own rows and time zone; OnScheduleTypeChanged and Save pick one by the runtime type
            // of the active schedule.
            OnceStartViewModel = new StartDateTimeViewModel(
                messenger,
                passwordService,
                SchedulePeriodTypes.Once,
                timeZoneIds,
                false,
                false
            );
            PeriodicalStartViewModel = new StartDateTimeViewModel(
                messenger,
                passwordService,
                SchedulePeriodTypes.Periodical,
                timeZoneIds,
                false,
                false
            );
            OncePeriodViewModel = new OncePeriodViewModel(messenger);
            HourlyPeriodViewModel = new HourlyPeriodViewModel(messenger);
            DailyPeriodViewModel = new DailyPeriodViewModel(messenger);
            WeeklyPeriodViewModel = new WeeklyPeriodViewModel(messenger);
            MonthlyPeriodViewModel = new MonthlyPeriodViewModel(messenger);

            // These are the same instances exposed by the properties below, in this order;
            // SetDefault and Init assign PeriodViewModel only from them.
            SchedulePeriodTypeList = new ObservableCollection<ScheduleViewModel>
            {
                OncePeriodViewModel,
                HourlyPeriodViewModel,
                DailyPeriodViewModel,
                WeeklyPeriodViewModel,
                MonthlyPeriodViewModel
            };

            // These child editors share the messenger, except the two notification editors, which
            // get the template navigation service instead.
            DisableScheduleViewModel = new DisableScheduleViewModel(messenger);
            TimeLineViewModel = new TimeLineViewModel(messenger, timelineRepository);
            AnnouncementViewModel = new AnnouncementViewModel(messenger);
            NotifyParticipantsViewModel = new NotifyParticipantsViewModel(messageTemplateNavigationService);
            NotifyPlayersViewModel = new NotifyPlayersViewModel(messageTemplateNavigationService);
        }

        #endregion

        #region Properties

        public ScheduleViewModel PeriodViewModel
        {
            get => periodViewModel;
            set => SetPropertyValue(ref periodViewModel, value);
        }

        public ICommand ScheduleTypeChanged { get; }

        public StartDateTimeViewModel OnceStartViewModel { get; }

        public StartDateTimeViewModel PeriodicalStartViewModel { get; }

        public ObservableCollection<ScheduleViewModel> SchedulePeriodTypeList { get; }

        public OncePeriodViewModel OncePeriodViewModel { get; }

        public HourlyPeriodViewModel HourlyPeriodViewModel { get; }

        public DailyPeriodViewModel DailyPeriodViewModel { get; }

        public WeeklyPeriodViewModel WeeklyPeriodViewModel { get; }

        public MonthlyPeriodViewModel MonthlyPeriodViewModel { get; }

        public DisableScheduleViewModel DisableScheduleViewModel { get; }

        public TimeLineViewModel TimeLineViewModel { get; }

        public AnnouncementViewModel AnnouncementViewModel { get; }

        public NotifyParticipantsViewModel NotifyParticipantsViewModel { get; }

        public NotifyPlayersViewModel NotifyPlayersViewModel { get; }

        #endregion

        /// <summary>
        /// Set from bean.EnableNotification in Load.
        /// </summary>
        private bool notificationEnabled;

        public bool NotificationEnabled
        {
            get => notificationEnabled;
            set => SetPropertyValue(ref notificationEnabled, value);
        }

        #region Methods

        /// <summary>
        /// Resets every child editor except the timeline, then selects the one-off period editor,
        /// so a fresh setting starts as a one-off schedule.
        /// </summary>
        public void SetDefault()
        {
            OnceStartViewModel.SetDefault();
            PeriodicalStartViewModel.SetDefault();
            OncePeriodViewModel.SetDefault();
            HourlyPeriodViewModel.SetDefault();
            DailyPeriodViewModel.SetDefault();
            WeeklyPeriodViewModel.SetDefault();
            MonthlyPeriodViewModel.SetDefault();
            DisableScheduleViewModel.SetDefault();
            AnnouncementViewModel.SetDefault();
            NotifyParticipantsViewModel.SetDefault();
            NotifyPlayersViewModel.SetDefault();

            PeriodViewModel = OncePeriodViewModel;
        }

        /// <summary>
        /// Keeps the bean for Init and passes it to every child except the disable editor, which
        /// gets its data later in Init along with the read-only flag.
        /// </summary>
        public void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;
            IsReadOnly = bean.IsScheduleSettingsReadOnly;

            PeriodicalStartViewModel.Load(bean);
            OnceStartViewModel.Load(bean);
            OncePeriodViewModel.Load(bean);
            HourlyPeriodViewModel.Load(bean);
            DailyPeriodViewModel.Load(bean);
            WeeklyPeriodViewModel.Load(bean);
            MonthlyPeriodViewModel.Load(bean);
            TimeLineViewModel.Load(bean);
            AnnouncementViewModel.Load(bean);
            NotifyParticipantsViewModel.Load(bean);
            NotifyPlayersViewModel.Load(bean);
            NotificationEnabled = bean.EnableNotification;
        }

        /// <summary>
        /// Only the email templates are used; they go to the player notification editor.
        /// </summary>
        public void SetData(TournamentSettingData tournamentSettingData)
        {
            NotifyPlayersViewModel.SetEmailTemplates(tournamentSettingData.EmailTemplates);
        }

        /// <summary>
        /// The period, timeline, announcement and notification editors receive this setting; the
        /// two start editors and the disable editor do not.
        /// </summary>
        public void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            this.tournamentSetting = tournamentSetting;

            OncePeriodViewModel.SetTournamentSetting(tournamentSetting);
            HourlyPeriodViewModel.SetTournamentSetting(tournamentSetting);
            DailyPeriodViewModel.SetTournamentSetting(tournamentSetting);
            WeeklyPeriodViewModel.SetTournamentSetting(tournamentSetting);
            MonthlyPeriodViewModel.SetTournamentSetting(tournamentSetting);
            TimeLineViewModel.SetTournamentSetting(tournamentSetting);
            AnnouncementViewModel.SetTournamentSetting(tournamentSetting);
            NotifyParticipantsViewModel.SetTournamentSetting(tournamentSetting);
            NotifyPlayersViewModel.SetTournamentSetting(tournamentSetting);
        }

        public void Init(BLBaseTournamentSetting tournamentSetting)
        {
            var schedule = tournamentSetting.Schedule;

            // Matching compares against the bean's type values. A type that matches none of the
            // five leaves the previously selected editor in place, and that editor's Init still
            // runs.
            var scheduleType = bean.ScheduleTypes;
            if (scheduleType.Once.Equals(schedule.Type))
            {
                PeriodViewModel = OncePeriodViewModel;
            }
            else if (scheduleType.Hourly.Equals(schedule.Type))
            {
                PeriodViewModel = HourlyPeriodViewModel;
            }
            else if (scheduleType.Daily.Equals(schedule.Type))
            {
                PeriodViewModel = DailyPeriodViewModel;
            }
            else if (scheduleType.Weekly.Equals(schedule.Type))
            {
                PeriodViewModel = WeeklyPeriodViewModel;
            }
            else if (scheduleType.Monthly.Equals(schedule.Type))
            {
                PeriodViewModel = MonthlyPeriodViewModel;
            }
            PeriodViewModel.Init(tournamentSetting);

            // The two type checks below are independent of each other; a one-off schedule fills
            // only the one-off start editor.
            if (schedule is BLOnceSchedule once)
            {
                OnceStartViewModel.TimeZoneViewModel.SelectedTimeZoneId = schedule.TimeZone.Id;
                OnceStartViewModel.SetDates(once.StartDates);
            }

            if (schedule is BLBasePeriodicalSchedule periodicalSchedule)
            {
                PeriodicalStartViewModel.TimeZoneViewModel.SelectedTimeZoneId = periodicalSchedule.TimeZone.Id;

                // Periodical schedules store one start date plus times of day. Each time is added
                // to StartDate so the editor shows full date-times; for example, times 09:00 and
                // 21:30 become two entries on the StartDate day.
                var dates = periodicalSchedule.StartTimes
                    .Select(time => periodicalSchedule.StartDate + time)
                    .ToList();
                PeriodicalStartViewModel.SetDates(dates);
                // The read-only flag is passed here because Load does not reach the disable
                // editor.
                DisableScheduleViewModel.Init(periodicalSchedule, bean.IsScheduleSettingsReadOnly);
            }

            // Individual passwords go only to the one-off start editor, and only when the setting
            // uses IndividualForEach and the list is not null.
            if (tournamentSetting.PasswordType.Equals(bean.PasswordTypes.IndividualForEach) &&
                tournamentSetting.Passwords != null)
            {
                OnceStartViewModel.SetPasswords(tournamentSetting.Passwords);
            }

            // A read-only periodical schedule shows its planned timeline at once; editable or
            // one-off schedules get one only after a ScheduleSaveRequestMessage.
            if (bean.IsScheduleSettingsReadOnly && !scheduleType.Once.Equals(schedule.Type))
            {
                UpdateTimeline(schedule);
            }

            // Errors that setting the dates above may have produced are cleared here. The
            // announcement's errors are cleared before its Init, so any errors Init raises are
            // kept.
            OnceStartViewModel.ClearValidationErrors();
            AnnouncementViewModel.ClearValidationErrors();
            AnnouncementViewModel.Init(tournamentSetting);
            NotifyParticipantsViewModel.Init(tournamentSetting);
            NotifyPlayersViewModel.Init(tournamentSetting);
        }

        /// <summary>
        /// Runs from the ScheduleTypeChanged command and reads the schedule of the period editor
        /// that is already selected, so PeriodViewModel must be updated before it runs.
        /// </summary>
        private void OnScheduleTypeChanged()
        {
            var once = PeriodViewModel.Schedule is BLOnceSchedule;

            DisableScheduleViewModel.Visible = !once;
            TimeLineViewModel.OnScheduleTypeChanged(once);
            AnnouncementViewModel.OnScheduleTypeChanged(once);

            // Start validity comes from whichever start editor matches the new type, and the
            // critical-error state comes from the period editor; both go out in the message to
            // other listeners.
            var isStartDateTimeValid = once
                ? OnceStartViewModel.AllDateTimeIsValid
                : PeriodicalStartViewModel.AllDateTimeIsValid;
            messenger.Send(new ScheduleTypeChangedMessage(
                PeriodViewModel.Schedule,
                isStartDateTimeValid,
                !PeriodViewModel.HasCriticalErrors
            ));
        }

        private void OnRefreshTimeline(ScheduleSaveRequestMessage message)
        {
            // Saving first makes the planned timeline reflect the values currently in the editors,
            // not the last saved ones.
            Save();
            UpdateTimeline(PeriodViewModel.Schedule);
        }

        private void UpdateTimeline(BLBaseSchedule schedule)
        {
            TimeLineViewModel.LoadPlanned(schedule);
        }

        public void Save()
        {
            // The schedule object is taken before the period editor saves into it. The blocks
            // below fill in its time zone and start values, and the last line puts it on the
            // setting.
            var schedule = PeriodViewModel.Schedule;
            PeriodViewModel.Save();

            if (schedule is BLOnceSchedule once)
            {
                var timeZone = OnceStartViewModel.TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;
                once.TimeZone = timeZone;

                // Each row keeps its own full date, and seconds and smaller parts are dropped, so
                // 14:30:45 becomes 14:30.
                once.StartDates = OnceStartViewModel.DateTimeWithPasswordList
                    .Select(startDate =>
                        startDate.DateWithTime.GetDateTime()
                            .ToLocalDateTime()
                            .With(TimeAdjusters.TruncateToMinute)
                    )
                    .ToList();

                // Passwords are written only for one-off schedules; when the editor's password
                // list is not available they are cleared to null.
                tournamentSetting.Passwords = OnceStartViewModel.IsPasswordListAvailable
                    ? OnceStartViewModel.GetPasswordList()
                    : null;
            }

            if (schedule is BLBasePeriodicalSchedule periodicalSchedule)
            {
                var timeZone = PeriodicalStartViewModel.TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;
                // The date part of every row is discarded: only its time of day is added to the
                // first date taken from the start editor.
                var scheduleStartDate = PeriodicalStartViewModel.GetFirstDate();

                // If the first date is day D at 00:00 and the rows hold 09:15:30 and 20:00, the
                // dates become D 09:15 and D 20:00.
                var dates = PeriodicalStartViewModel.DateTimeWithPasswordList
                    .Select(startDate =>
                        scheduleStartDate.Add(startDate.DateWithTime.Time.TimeOfDay)
                            .ToLocalDateTime()
                            .With(TimeAdjusters.TruncateToMinute)
                    )
                    .ToList();

                periodicalSchedule.TimeZone = timeZone;
                // StartDate is the date of the earliest entry, D in the example, and StartTimes
                // keeps each entry's time of day in row order (09:15, 20:00). With no rows, Min
                // throws InvalidOperationException.
                periodicalSchedule.StartDate = dates.Min().Date;
                periodicalSchedule.StartTimes = dates.Select(date => date.TimeOfDay).ToList();

                // Periodical schedules carry no passwords, so any left from a one-off schedule are
                // removed.
                tournamentSetting.Passwords = null;

                // The disable editor writes its own values into the same periodical schedule
                // object.
                DisableScheduleViewModel.Save(periodicalSchedule);
            }

            // These three editors save for every schedule type.
            AnnouncementViewModel.Save();
            NotifyParticipantsViewModel.Save();
            NotifyPlayersViewModel.Save();

            // This is assigned last, after the period editor and the blocks above have filled the
            // object.
            tournamentSetting.Schedule = schedule;
        }

        #endregion
    }
}
