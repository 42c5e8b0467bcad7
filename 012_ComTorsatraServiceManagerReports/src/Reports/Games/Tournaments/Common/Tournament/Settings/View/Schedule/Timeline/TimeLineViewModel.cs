/*
 * Shows a tournament setting's timeline of finished, active and planned starts, and keeps it in
 * step with the schedule editors. SetTournamentSetting fetches finished and active starts from the
 * repository, except in create mode. Messenger messages then update the validity flags and clear
 * the planned rows. For periodical schedules, a one-shot 3-second timer sends a
 * ScheduleSaveRequestMessage. Planned rows are added by the once-schedule handler or by the
 * LoadPlanned(BLBaseSchedule) overload. All rows are built in the zone last received through
 * TimeZoneChangeMessage, and that zone must be set before any rows are created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Disable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline
{
    internal class TimeLineViewModel : BaseViewModel
    {
        /// <summary>
        /// One cap used in four places: finished and active starts requested, planned rows added,
        /// nearest starts shown, and the extra starts GetPlanned asks for.
        /// </summary>
        private const int maxShownStartsCount = 20;

        private readonly IMessenger messenger;
        private readonly ScheduleTimelineRepository repository;
        /// <summary>
        /// One-shot delay before planned starts are requested for a periodical schedule.
        /// </summary>
        private readonly Timer timer;

        private TournamentSettingsBean bean;
        private DateTimeZone timeZone;

        private string header;

        private bool isStartValid;
        private bool isRepeatValid;
        private bool isDisableValid;
        /// <summary>
        /// True only when every part of the current schedule type is valid; read-only once
        /// schedules count as valid.
        /// </summary>
        private bool isScheduleValid;
        /// <summary>
        /// True while a valid periodical schedule has changed but its planned rows have not been
        /// reloaded yet; tooltips are not refreshed in this state.
        /// </summary>
        private bool isScheduleChanged;

        private bool isCreateMode;
        private bool isFinishedExpanded;
        private bool hasMoreFinished;
        private bool hasFinishedStarts;

        private bool isActiveAndPlannedVisible;
        private bool hasActiveStarts;
        private bool hasPlannedStarts;
        private bool isLoadPlannedEnabled;
        /// <summary>
        /// Stays true until the first AddPlanned. While true, GetPlanned counts from the opened
        /// date, and AddPlanned treats finished canceled-before-start starts as taken.
        /// </summary>
        private bool plannedLoadedInFirstTime;

        /// <summary>
        /// Announcement state received by message and used only for the row tooltips.
        /// </summary>
        private bool isAnnouncementValid;
        private TimeSpan announcePeriod;
        private TimeSpan registrationPeriod;

        private BLBaseTournamentSetting tournamentSetting;

        public TimeLineViewModel(IMessenger messenger, ScheduleTimelineRepository repository)
        {
            this.messenger = messenger;
            this.repository = repository;

            messenger.Register<TimeZoneChangeMessage>(this, OnTimeZoneChanged);
            messenger.Register<StartScheduleChangedMessage>(this, SchedulePeriodTypes.Once, OnOnceScheduleChanged);
            messenger.Register<StartScheduleChangedMessage>(this, SchedulePeriodTypes.Periodical, OnPeriodicalStartChanged);
            messenger.Register<RepeatScheduleChangedMessage>(this, OnRepeatChanged);
            messenger.Register<DisableScheduleChangedMessage>(this, OnDisableChanged);
            messenger.Register<AnnouncementChangedMessage>(this, OnAnnouncementChanged);

            // AutoReset false makes the timer fire once per start instead of every 3 seconds.
            timer = new Timer(3000)
            {
                AutoReset = false
            };
            timer.Elapsed += (_, _) =>
            {
                // Elapsed runs on a thread-pool thread, so the request is moved to the UI
                // dispatcher thread.
                Application.Current.Dispatcher.Invoke(LoadPlanned);
            };
            plannedLoadedInFirstTime = true;

            FinishedRows = new ObservableCollection<TimeLineRowViewModel>();
            ActiveAndPlannedRows = new ObservableCollection<TimeLineRowViewModel>();
            CalculateFutureStartsCommand = new DelegateCommand(CalculateFutureStarts);

            NearestStartsViewModel = new NearestStartsViewModel(maxShownStartsCount);
        }

        public string Header
        {
            get => header;
            set => SetPropertyValue(ref header, value);
        }

        public bool IsScheduleChanged
        {
            get => isScheduleChanged;
            set => SetPropertyValue(ref isScheduleChanged, value);
        }

        public bool IsCreateMode
        {
            get => isCreateMode;
            set => SetPropertyValue(ref isCreateMode, value);
        }

        public bool IsFinishedExpanded
        {
            get => isFinishedExpanded;
            set => SetPropertyValue(ref isFinishedExpanded, value);
        }

        public bool HasMoreFinished
        {
            get => hasMoreFinished;
            set => SetPropertyValue(ref hasMoreFinished, value);
        }

        public ObservableCollection<TimeLineRowViewModel> FinishedRows { get; }

        public bool HasFinishedStarts
        {
            get => hasFinishedStarts;
            set => SetPropertyValue(ref hasFinishedStarts, value);
        }

        /// <summary>
        /// Write-only switch: expanding the active and planned section collapses the finished one.
        /// </summary>
        private bool IsActiveAndPlannedExpanded
        {
            set => IsFinishedExpanded = !value;
        }

        public ObservableCollection<TimeLineRowViewModel> ActiveAndPlannedRows { get; }

        public bool IsActiveAndPlannedVisible
        {
            get => isActiveAndPlannedVisible;
            set => SetPropertyValue(ref isActiveAndPlannedVisible, value);
        }

        public bool HasActiveStarts
        {
            get => hasActiveStarts;
            set => SetPropertyValue(ref hasActiveStarts, value);
        }

        public bool HasPlannedStarts
        {
            get => hasPlannedStarts;
            set => SetPropertyValue(ref hasPlannedStarts, value);
        }

        public bool IsLoadPlannedEnabled
        {
            get => isLoadPlannedEnabled;
            set => SetPropertyValue(ref isLoadPlannedEnabled, value);
        }

        public ICommand CalculateFutureStartsCommand { get; }

        private bool IsOnce { get; set; }
        private bool IsPeriodical { get; set; }

        public NearestStartsViewModel NearestStartsViewModel { get; }

        /// <summary>
        /// The bean is kept for every row CreateRow builds; clone is treated as create mode.
        /// </summary>
        public void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;
            IsReadOnly = bean.IsScheduleSettingsReadOnly;
            IsCreateMode = bean.OperationType is OperationType.Create or OperationType.Clone;
        }

        /// <summary>
        /// async void, so load errors are caught here and shown through MessageHelper. The section
        /// is hidden for closed or disabled settings unless in create mode. Loading planned starts
        /// is allowed in create mode, for opened settings, and for disabled once schedules.
        /// </summary>
        public async void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            this.tournamentSetting = tournamentSetting;
            var status = tournamentSetting.Status;

            IsActiveAndPlannedVisible = IsCreateMode ||
                status is not (TourneySettingStatus.Closed or TourneySettingStatus.Disabled);
            IsLoadPlannedEnabled = IsCreateMode || status is TourneySettingStatus.Opened ||
                (status is TourneySettingStatus.Disabled && tournamentSetting.Schedule is BLOnceSchedule);

            // A setting in create mode has no runs yet, so nothing is fetched.
            if (IsCreateMode)
            {
                return;
            }

            try
            {
                await LoadFinishedAndActive(tournamentSetting.Guid);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        /// <summary>
        /// Updates the header, existing rows and nearest starts to the new zone. It then reruns the
        /// periodical recalculation, which drops planned rows and rearms the timer.
        /// </summary>
        private void OnTimeZoneChanged(TimeZoneChangeMessage message)
        {
            timeZone = message.TimeZone;
            Header = $"Timeline ({timeZone.GetShortName()})";

            foreach (var row in FinishedRows)
            {
                row.SetTimeZone(timeZone);
            }

            foreach (var row in ActiveAndPlannedRows)
            {
                row.SetTimeZone(timeZone);
            }

            NearestStartsViewModel.SetTimeZone(timeZone);

            OnPeriodicalScheduleChanged();
        }

        /// <summary>
        /// Switching to once stops any pending periodical load. The recalculation afterwards
        /// returns early for once schedules.
        /// </summary>
        public void OnScheduleTypeChanged(bool isOnce)
        {
            if (isOnce)
            {
                timer.Stop();
            }

            IsOnce = isOnce;
            IsPeriodical = !isOnce;

            OnPeriodicalScheduleChanged();
        }

        /// <summary>
        /// Ignored unless the schedule is once. Planned rows are rebuilt at once from the message
        /// dates, with no timer. InZoneStrictly throws for local times that are skipped or
        /// ambiguous in the zone.
        /// </summary>
        private void OnOnceScheduleChanged(StartScheduleChangedMessage message)
        {
            if (!IsOnce)
            {
                return;
            }

            isScheduleValid = IsReadOnly || message.IsValid;

            RemovePlanned();

            IsScheduleChanged = false;
            if (message.IsValid && IsLoadPlannedEnabled)
            {
                var starts = message.StartDates.Select(date => date.InZoneStrictly(timeZone).ToInstant());
                AddPlanned(starts);
            }
            else
            {
                HasPlannedStarts = false;
            }

            NearestStartsViewModel.Hide();

            UpdateTooltips();
        }

        private void OnPeriodicalStartChanged(StartScheduleChangedMessage message)
        {
            isStartValid = message.IsValid;
            OnPeriodicalScheduleChanged();
        }

        private void OnRepeatChanged(RepeatScheduleChangedMessage message)
        {
            isRepeatValid = message.IsValid;
            OnPeriodicalScheduleChanged();
        }

        private void OnDisableChanged(DisableScheduleChangedMessage message)
        {
            isDisableValid = message.IsValid;
            OnPeriodicalScheduleChanged();
        }

        /// <summary>
        /// Runs only for editable periodical schedules. The schedule is valid only when start,
        /// repeat and disable are all valid. A valid change keeps HasPlannedStarts true and rearms
        /// the timer only if loading is enabled. An invalid one stops the timer.
        /// </summary>
        private void OnPeriodicalScheduleChanged()
        {
            if (!IsPeriodical || IsReadOnly)
            {
                return;
            }

            isScheduleValid = isStartValid && isRepeatValid && isDisableValid;

            RemovePlanned();

            IsScheduleChanged = isScheduleValid;

            NearestStartsViewModel.Hide();

            if (IsScheduleChanged)
            {
                HasPlannedStarts = true;
                if (IsLoadPlannedEnabled)
                {
                    timer.Restart();
                }
            }
            else
            {
                HasPlannedStarts = false;
                timer.Stop();
            }

            // Sent after every recalculation that passes the guard, whether or not the schedule is
            // valid.
            messenger.Send(new TimelineChangedMessage(true));
        }

        private void OnAnnouncementChanged(AnnouncementChangedMessage message)
        {
            isAnnouncementValid = message.IsValid;
            announcePeriod = message.AnnouncePeriod;
            registrationPeriod = message.RegistrationPeriod;

            UpdateTooltips();
        }

        /// <summary>
        /// Example: now Mon 12:00, start Wed 10:00, announce 3 days, registration 1 day.
        /// registrationStart is Sun 10:00 (past) and registrationEnd is Tue 10:00 (future), so the
        /// middle branch shows registration opening in 0d 22h.
        /// </summary>
        private void UpdateTooltips()
        {
            if (!isAnnouncementValid || !isScheduleValid || IsScheduleChanged)
            {
                return;
            }

            foreach (var row in ActiveAndPlannedRows)
            {
                // Current time is taken as wall time in the selected zone so it can be compared
                // with the row's StartDate.
                var now = SystemClock.Instance.GetCurrentInstant().InZone(timeZone).ToDateTimeUnspecified();
                var registrationStart = row.StartDate - announcePeriod;
                var registrationEnd = row.StartDate - registrationPeriod;
                var dateConverter = new DateToStringConverter();

                // Both moments already passed, so registration would open as soon as the schedule
                // is enabled.
                if (registrationStart < now && registrationEnd < now)
                {
                    row.Tooltip = "Registration starts right after enable schedule";
                }
                else if (registrationStart < now)
                {
                    // The d\\d\\ h\\h pattern renders a span of 2 days 5 hours as "2d 5h".
                    row.Tooltip = String.Format(
                        CultureInfo.InvariantCulture,
                        "Announcement starts right after enable schedule\nRegistration opens on {0} (in {1:d\\d\\ h\\h})",
                        dateConverter.Convert(registrationEnd, null, null, null), registrationEnd - now);
                }
                else
                {
                    row.Tooltip = String.Format(
                        CultureInfo.InvariantCulture,
                        "Announcement starts on {0} (in {1:d\\d\\ h\\h})\nRegistration opens on {2} (in {3:d\\d\\ h\\h})",
                        dateConverter.Convert(registrationStart, null, null, null), registrationStart - now,
                        dateConverter.Convert(registrationEnd, null, null, null), registrationEnd - now);
                }
            }
        }

        /// <summary>
        /// Forces the section visible and loading enabled even for closed or disabled settings, and
        /// requests planned starts immediately without the timer delay.
        /// </summary>
        private void CalculateFutureStarts()
        {
            IsActiveAndPlannedVisible = true;
            IsLoadPlannedEnabled = true;
            LoadPlanned();
        }

        /// <summary>
        /// Only sends the save request; no rows are added here.
        /// </summary>
        private void LoadPlanned()
        {
            messenger.Send(new ScheduleSaveRequestMessage());
        }

        /// <summary>
        /// Leaves everything unchanged when the result is not loaded. Finished rows replace the old
        /// finished list. Active rows are every status that is not finished, Created or Unknown,
        /// and they are appended rather than replaced.
        /// </summary>
        private async Task LoadFinishedAndActive(BLBaseGUID settingId)
        {
            var timelineResult = await repository.GetActiveAndCompletedTournaments(settingId, maxShownStartsCount);
            if (!timelineResult.IsLoaded)
            {
                return;
            }

            HasMoreFinished = timelineResult.Value.HasMoreCompleted;

            var rows = timelineResult.Value.Items;

            var finishedStatuses = new[]
            {
                TournamentStatus.Completed, TournamentStatus.CanceledAfter, TournamentStatus.CanceledBeforeStart
            };
            var finishedRows = rows.Where(item => finishedStatuses.Contains(item.Status)).Select(CreateRow).ToList();
            HasFinishedStarts = finishedRows.Count > 0;
            FinishedRows.Clear();
            foreach (var row in finishedRows)
            {
                FinishedRows.Add(row);
            }

            var notActiveStatuses = finishedStatuses.Concat(new[] { TournamentStatus.Created, TournamentStatus.Unknown }).ToArray();
            var activeRows = rows.Where(item => !notActiveStatuses.Contains(item.Status)).Select(CreateRow).ToList();
            HasActiveStarts = activeRows.Count > 0;

            foreach (var row in activeRows)
            {
                ActiveAndPlannedRows.Add(row);
                // Drops a planned row at the same instant so a start that is already running does
                // not also show as planned.
                RemovePlannedRowWithSamePlannedDate(row.PlannedInstant);
            }
        }

        private void RemovePlannedRowWithSamePlannedDate(Instant plannedInstant)
        {
            // SingleOrDefault throws if two planned rows share the instant. AddPlanned skips
            // instants that already have a row.
            var removingPlannedRow = ActiveAndPlannedRows
                .SingleOrDefault(row => row.IsPlanned && row.StartInstant == plannedInstant);
            if (removingPlannedRow is not null)
            {
                ActiveAndPlannedRows.Remove(removingPlannedRow);
            }
        }

        private TimeLineRowViewModel CreateRow(TournamentTimelineItem item)
        {
            return new TimeLineRowViewModel(item.PlannedInstant, item.StartInstant.InZone(timeZone), item.Id, item.Status, bean);
        }

        /// <summary>
        /// The cast depends on IsOnce, so the schedule must match the current type. Once dates are
        /// resolved leniently in the schedule's own zone, and nearest starts are not updated for
        /// them.
        /// </summary>
        public async void LoadPlanned(BLBaseSchedule schedule)
        {
            if (IsOnce)
            {
                var onceSchedule = (BLOnceSchedule)schedule;
                var starts = onceSchedule.StartDates.Select(date => date.InZoneLeniently(onceSchedule.TimeZone).ToInstant());
                AddPlanned(starts);

                UpdateTooltips();
                return;
            }

            try
            {
                var periodicalSchedule = (BLBasePeriodicalSchedule)schedule;
                var result = await GetPlanned(periodicalSchedule);

                // Cleared before the loaded check so UpdateTooltips is not blocked by a pending
                // change.
                IsScheduleChanged = false;

                if (!result.IsLoaded)
                {
                    HasPlannedStarts = false;
                    return;
                }

                // Only the first returned timeline is used; its Rows are the candidate start
                // instants.
                var timeline = result.Objects.First();
                AddPlanned(timeline.Rows);

                UpdateTooltips();

                NearestStartsViewModel.SetScheduleTimeline(timeline);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private Task<DictionaryServiceResult<BLScheduleTimeline>> GetPlanned(BLBasePeriodicalSchedule schedule)
        {
            // The first load for an opened setting with an opened date starts from that date, so
            // early starts can be matched. Every other load starts from now.
            var from = tournamentSetting.Status == TourneySettingStatus.Opened &&
                       plannedLoadedInFirstTime &&
                       tournamentSetting.OpenedDate.HasValue
                ? tournamentSetting.OpenedDate.Value
                : SystemClock.Instance.GetCurrentInstant();

            // Asks for extra starts to cover ones already shown: with 3 active rows it requests
            // 23, and AddPlanned keeps at most 20.
            return repository.Get(from.ToDateTimeUtc(), schedule, ActiveAndPlannedRows.Count(row => !row.IsPlanned) + maxShownStartsCount);
        }

        /// <summary>
        /// Keeps only future instants that match no active, planned or finished row, up to 20.
        /// After the first load, finished canceled-before-start rows no longer block their instant,
        /// so that slot can show again as planned.
        /// </summary>
        private void AddPlanned(IEnumerable<Instant> plannedInstants)
        {
            var currentInstant = SystemClock.Instance.GetCurrentInstant();
            var existedStarts = ActiveAndPlannedRows.Select(row => row.PlannedInstant)
                .Concat(FinishedRows.Where(row => plannedLoadedInFirstTime || row.Status != TournamentStatus.CanceledBeforeStart).Select(row => row.PlannedInstant))
                .ToList();
            var plannedStarts = plannedInstants
                .Where(instant => instant > currentInstant)
                .Where(instant => !existedStarts.Contains(instant))
                .Take(maxShownStartsCount)
                .Select(date => date.InZone(timeZone))
                .ToList();

            plannedLoadedInFirstTime = false;
            HasPlannedStarts = plannedStarts.Count > 0;
            foreach (var row in plannedStarts.Select(start => new TimeLineRowViewModel(start)))
            {
                ActiveAndPlannedRows.Add(row);
            }

            if (IsPeriodical)
            {
                // Periodical schedules publish the local times of all active and planned rows in
                // the selected zone.
                messenger.Send(new TimelineChangedMessage(ActiveAndPlannedRows.Select(row => row.StartInstant.InZone(timeZone).LocalDateTime).ToList()));
            }

            IsActiveAndPlannedExpanded = true;
        }

        private void RemovePlanned()
        {
            // Copied to a list first so rows can be removed from the collection without changing
            // it during enumeration.
            var removingRows = ActiveAndPlannedRows.Where(row => row.IsPlanned).ToList();
            foreach (var row in removingRows)
            {
                ActiveAndPlannedRows.Remove(row);
            }
        }
    }
}
