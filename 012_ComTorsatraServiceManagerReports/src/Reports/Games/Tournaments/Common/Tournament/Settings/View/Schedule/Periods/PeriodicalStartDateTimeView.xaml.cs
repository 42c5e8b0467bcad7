/*
 * Edits the start date of a periodical tournament schedule and shows the nearest upcoming start.
 * Each change is written straight into the shared schedule object, broadcast as a
 * StartScheduleChangedMessage for DisableScheduleViewModel, and followed by a timeline repository
 * lookup for the next start. When the disable settings change, it saves them into the same
 * schedule and recomputes the nearest start. If the finish date falls before that start, it sends
 * an empty TimelineChangedMessage so the disable panel can flag that no tournaments would be
 * created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Disable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using NodaTime;
using NodaTime.Extensions;
using NodaTime.TimeZones;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods
{
    public partial class PeriodicalStartDateTimeView : UserControl
    {
        public PeriodicalStartDateTimeView()
        {
            InitializeComponent();
        }
    }

    // Расписание старта турниров
    internal class PeriodicalStartDateTimeViewModel : BaseValidateViewModel
    {
        private readonly IMessenger messenger;
        private readonly BLBasePeriodicalSchedule schedule;
        private readonly ScheduleTimelineRepository repository;

        private DateTime startDate;
        private DateTime nearestDate;
        private string nearest;

        public PeriodicalStartDateTimeViewModel(IMessenger messenger, DisableScheduleViewModel disableViewModel, BLBasePeriodicalSchedule schedule, ScheduleTimelineRepository repository)
        {
            this.messenger = messenger;
            this.schedule = schedule;
            this.repository = repository;

            DisableViewModel = disableViewModel;
            // This goes through the setter, so construction already writes back to the schedule,
            // starts a lookup and sends the start message, all before this instance registers for
            // DisableScheduleChangedMessage.
            StartDate = schedule.StartDate.ToDateTimeUnspecified();
            StartInfo = schedule.ToString("m", null);

            // Чтобы получить сообщение об изменении времени окончания расписания (из другой ViewModel)
            this.Register<DisableScheduleChangedMessage>(messenger, OnFinishdateChanged);
        }

        public string StartInfo { get; }
        public string Nearest
        {
            get => nearest;
            private set => SetPropertyValue(ref nearest, value);
        }

        public DateTimeZone TimeZone => schedule.TimeZone;
        
        public DateTime StartDate
        {
            get => startDate;
            set
            {
                // Only the date part is kept, and the side effects below run even when the value
                // did not change.
                SetPropertyValue(ref startDate, value.Date);
                schedule.StartDate = startDate.ToLocalDateTime().Date;
                UpdateNearest();
                SendStartDateChangeMessage();
            }
        }

        // ViewModel c настройками времени окончания
        public DisableScheduleViewModel DisableViewModel { get; }
        
        // Отправка даты старта
        private void SendStartDateChangeMessage()
        {
            // A single entry: the start date at midnight, truncated to the minute.
            List<LocalDateTime> dates = new List<LocalDateTime>()
                                                          {
                                                              startDate.ToLocalDateTime().With(TimeAdjusters.TruncateToMinute)
                                                          };

            var message = new StartScheduleChangedMessage(dates, !HasErrors);
            messenger.Send(message, SchedulePeriodTypes.Periodical);  // Периодическое расписание - для отображения и валидации настроек возможного не больше "Disable after..."

            // UpdateNearest is async void, so this check may still compare against nearestDate
            // from an earlier lookup.
            NotificateIfFinishDateEarlierThanNearest();
        }

        private void OnFinishdateChanged(DisableScheduleChangedMessage obj)
        {
            // Copies the finish date and start limit into the shared schedule before the lookup,
            // so the lookup sees the current disable settings.
            DisableViewModel.Save(schedule);
            UpdateNearest();

            NotificateIfFinishDateEarlierThanNearest();
        }

        // Отправка сообщения, что дата завершения расписания раньше ближайшей даты
        private void NotificateIfFinishDateEarlierThanNearest()
        {
            // DisableScheduleViewModel reads an empty start list as no upcoming starts. Its reply,
            // a DisableScheduleChangedMessage, brings control back here, and the repeated message
            // is then ignored because its flag is set.
            if (DisableViewModel.IsFinishDate && nearestDate > DisableViewModel.FinishDateTime)
            {
                messenger.Send(new TimelineChangedMessage(new List<LocalDateTime>()));
            }
        }

        private async void UpdateNearest()
        {
            try
            {
                var instant = SystemClock.Instance.GetCurrentInstant();
                var nextStarts = await repository.GetNextStart(instant, schedule);

                // Nothing loaded or no upcoming start leaves Nearest and nearestDate at their
                // previous values.
                if(!nextStarts.IsLoaded || nextStarts.Objects.Count == 0)
                {
                    return;
                }

                // Single throws if more than one start comes back, and the catch reports it; the
                // instant is shown as wall-clock time in the schedule's zone.
                nearestDate = nextStarts.Objects.Single().Instant.InZone(TimeZone).LocalDateTime.ToDateTimeUnspecified();
                Nearest = $"Nearest {nearestDate:dd MMM yyyy, HH:mm}";
            }
            catch(Exception e)
            {
                // An async void method has no caller to receive exceptions, so they are handed to
                // MessageHelper here.
                MessageHelper.ProcessError(e);
            }
        }
    }
}
