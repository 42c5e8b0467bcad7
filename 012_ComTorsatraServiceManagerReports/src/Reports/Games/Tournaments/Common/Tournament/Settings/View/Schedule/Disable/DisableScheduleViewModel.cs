/*
 * Holds the choice of when a periodical tournament schedule stops: never, at a finish date and
 * time, or after a maximum number of starts. Init copies a schedule's finish date and start limit
 * into the properties, and Save writes them back, mapping the finish time strictly into the zone
 * from the last TimeZoneChangeMessage. Messages about start dates, repeat settings and the
 * timeline update a shared first-start date and a timeline-error flag. Each change re-validates
 * FinishDate and MaxStarts and broadcasts the result as a DisableScheduleChangedMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using NodaTime;
using NodaTime.Extensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Disable
{
    internal class DisableScheduleViewModel : BaseValidateViewModel
    {
        private readonly IMessenger messenger;

        /// <summary>
        /// The two setters below keep finishDate and finishDateTime equal, and both carry a time of
        /// day.
        /// </summary>
        private DateTime finishDate;
        private DateTime finishDateTime;
        /// <summary>
        /// Earliest start from the last valid StartScheduleChangedMessage; null turns off the
        /// start-date part of the finish-date check.
        /// </summary>
        private LocalDateTime? firstStartDate;
        private bool isFinishDate;
        private bool isMaxStarts;
        private bool isNever;
        /// <summary>
        /// Set when a TimelineChangedMessage reports no new starts and cleared by any user edit;
        /// while it is set, both validated fields carry TIMELINE_ERROR.
        /// </summary>
        private bool isTimelineError;
        private int maxStarts;

        /// <summary>
        /// Null until the first TimeZoneChangeMessage; Save and finish-date validation map through
        /// it.
        /// </summary>
        private DateTimeZone timeZone;
        private string timeZoneString, timeZoneTooltip;
        private string startsLeft;

        private bool visible;

        /// <summary>
        /// Inclusive bound: the year 2100 passes and 2101 fails.
        /// </summary>
        private const int maxFinishDateYear = 2100;
        private const string TIMELINE_ERROR = "No new tournaments will be created because the schedule will be disabled before the start date of the first tournament.\nPlease correct 'Disable schedule' settings.";

        public DisableScheduleViewModel(IMessenger messenger)
        {
            this.messenger = messenger;

            this.Register<TimeZoneChangeMessage>(messenger, OnTimeZoneChanged);
            // The Periodical token limits this handler to start messages sent with the same token,
            // as PeriodicalStartDateTimeViewModel sends them.
            this.Register<StartScheduleChangedMessage>(messenger, OnStartChanged, SchedulePeriodTypes.Periodical);
            this.Register<RepeatScheduleChangedMessage>(messenger, OnRepeatChanged);
            this.Register<TimelineChangedMessage>(messenger, OnTimelineChanged);

            TypeChangedCommand = new DelegateCommand(OnTypeChanged);
            ValueChangedCommand = new DelegateCommand(OnValueChanged);
        }

        public ICommand TypeChangedCommand { get; }
        public ICommand ValueChangedCommand { get; }

        public bool Visible
        {
            get => visible;
            set => SetPropertyValue(ref visible, value);
        }

        public bool IsFinishDate
        {
            get => isFinishDate;
            set => SetPropertyValue(ref isFinishDate, value);
        }

        public string TimeZoneString
        {
            get => timeZoneString;
            set => SetPropertyValue(ref timeZoneString, value);
        }

        public string TimeZoneTooltip
        {
            get => timeZoneTooltip;
            set => SetPropertyValue(ref timeZoneTooltip, value);
        }

        public bool IsMaxStarts
        {
            get => isMaxStarts;
            set => SetPropertyValue(ref isMaxStarts, value);
        }

        public bool IsNever
        {
            get => isNever;
            set => SetPropertyValue(ref isNever, value);
        }

        public DateTime FinishDate
        {
            get => finishDate;
            set
            {
                if (SetPropertyValue(ref finishDate, value))
                {
                    // Keeps the picked day with the previous time of day. Example: picking the 5th
                    // while FinishDateTime is the 4th at 18:30 gives the 5th at 18:30, and that
                    // setter writes the full value back into finishDate. The setters call each
                    // other only while SetPropertyValue returns true.
                    FinishDateTime = value.Date + FinishDateTime.TimeOfDay;
                }
            }
        }

        public DateTime FinishDateTime
        {
            get => finishDateTime;
            set
            {
                if (SetPropertyValue(ref finishDateTime, value))
                {
                    // Copies the time as well, so both fields hold the same moment; validation
                    // reads FinishDate and Save reads FinishDateTime.
                    FinishDate = value;
                }
            }
        }

        public int MaxStarts
        {
            get => maxStarts;
            set => SetPropertyValue(ref maxStarts, value);
        }

        public string StartsLeft
        {
            get => startsLeft;
            set => SetPropertyValue(ref startsLeft, value);
        }

        // Установка значений которые возникают при переключении другой опции в radioButton, чтобы данные не проваливались в бин
        public void SetDefault()
        {
            FinishDateTime = TimeZoneManager.Instance.GetUtcToday().AddDays(1).ExtentsToDays();
            MaxStarts = 1;
            IsNever = true;
        }

        public void Init(BLBasePeriodicalSchedule schedule, bool isReadOnly)
        {
            IsReadOnly = isReadOnly;

            // If the schedule has both limits, IsFinishDate and IsMaxStarts are both true.
            IsFinishDate = schedule.FinishDate.HasValue;
            IsMaxStarts = schedule.MaxStarts.HasValue;
            IsNever = !schedule.FinishDate.HasValue
                      && !schedule.MaxStarts.HasValue;

            // When a limit is absent, its property keeps its current value, such as the one from
            // SetDefault.
            if (schedule.FinishDate.HasValue)
            {
                FinishDateTime = schedule.FinishDate.Value.ToDateTimeUnspecified().ExtendsToMinutes();
            }

            if (schedule.MaxStarts.HasValue)
            {
                MaxStarts = schedule.MaxStarts.Value;

                // Example: MaxStarts 5 and StartsCount 3 show "(2 left)"; a StartsCount of 5 or
                // more shows "(finished)".
                int left = MaxStarts - schedule.StartsCount;
                StartsLeft = left > 0 ? $"({left} left)" : "(finished)";
            }
        }

        public void Save(BLBasePeriodicalSchedule schedule)
        {
            // InZoneStrictly throws for local times that are skipped or ambiguous in the zone;
            // ValidateProperty runs the same mapping with TryInZoneStrictly to report them first.
            // An unchecked option stores null.
            schedule.FinishDate = IsFinishDate ? FinishDateTime.ToLocalDateTime().InZoneStrictly(timeZone) : (ZonedDateTime?) null;
            schedule.MaxStarts = IsMaxStarts ? maxStarts : (int?) null;
        }

        private void OnTimeZoneChanged(TimeZoneChangeMessage message)
        {
            timeZone = message.TimeZone;
            var item = new TimeZoneItemViewModel(message.TimeZone.Id);

            TimeZoneString = item.ShortName;
            TimeZoneTooltip = item.Value;
        }

        private void OnStartChanged(StartScheduleChangedMessage message)
        {
            // The earliest reported start is the one the finish date must come after; an invalid
            // or empty list clears it.
            firstStartDate = message.IsValid && !CollectionUtils.IsEmpty(message.StartDates)
                                 ? message.StartDates.Min()
                                 : (LocalDateTime?) null;

            OnValueChanged();
        }

        private void OnTypeChanged()
        {
            OnValueChanged();
        }

        private void OnRepeatChanged(RepeatScheduleChangedMessage message)
        {
            // A repeat change matters only while the timeline error is shown; OnValueChanged then
            // clears it and re-validates.
            if (isTimelineError)
            {
                OnValueChanged();
            }
        }

        private void OnValueChanged()
        {
            // Any edit drops the timeline error until a later TimelineChangedMessage reports no
            // starts again.
            isTimelineError = false;

            SendChangedMessage();
        }

        private void OnTimelineChanged(TimelineChangedMessage message)
        {
            // This guard ends a loop. The message sent below makes
            // PeriodicalStartDateTimeViewModel send another empty TimelineChangedMessage, and that
            // one returns here because the flag is already set.
            if (isTimelineError || message.IsChanged || message.StartDates.Count > 0)
            {
                return;
            }

            isTimelineError = true;

            SendChangedMessage();
        }

        private void SendChangedMessage()
        {
            Validate(nameof(FinishDate));
            Validate(nameof(MaxStarts));

            messenger.Send(new DisableScheduleChangedMessage(!HasErrors));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // A hidden panel has no errors, so it broadcasts a valid state.
            if (!Visible)
            {
                yield break;
            }

            if (propertyName == nameof(FinishDate) && IsFinishDate)
            {
                // A skipped or ambiguous finish time yields only this error; the checks after it
                // need finishZonedDate.
                if (!FinishDate.ToLocalDateTime().TryInZoneStrictly(timeZone, out var finishZonedDate, out string error))
                {
                    yield return new ValidationError(error);
                    yield break;
                }

                if (FinishDate.Year > maxFinishDateYear)
                {
                    yield return new ValidationError($"Finish date year must be less than or equal to {maxFinishDateYear}");
                }

                // This evaluates as (first start known and finish at or before it) or (finish at
                // or before now), so the current-moment check runs even without a first start. The
                // first comparison uses wall-clock local times and the second uses instants.
                if (firstStartDate.HasValue && (FinishDate.ToLocalDateTime() <= firstStartDate) || finishZonedDate.ToInstant() <= SystemClock.Instance.GetCurrentInstant())
                {
                    yield return new ValidationError("Must be greater than the schedule start date and the current moment");
                }

                if (isTimelineError)
                {
                    yield return new ValidationError(TIMELINE_ERROR);
                }
            }

            if (propertyName == nameof(MaxStarts) && IsMaxStarts)
            {
                if (this.MaxStarts == 0)
                {
                    yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
                }

                if (isTimelineError)
                {
                    yield return new ValidationError(TIMELINE_ERROR);
                }
            }
        }
    }
}
