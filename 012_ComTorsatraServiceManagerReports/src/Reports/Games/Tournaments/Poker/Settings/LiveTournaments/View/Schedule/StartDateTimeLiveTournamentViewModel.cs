/*
 * Edits a live tournament's start as separate date and time values plus a time zone, and combines
 * them into a LocalDateTime truncated to the minute. Each change re-validates the other part.
 * Unless the editor is read-only, each change also broadcasts the combined start, the zone and the
 * current error state on the messenger. Validation fails when the local time cannot be placed
 * strictly in the chosen zone, when the start has already passed, or when fewer than five minutes
 * remain.
 */
using DevExpress.Mvvm;
using NodaTime;
using NodaTime.Extensions;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    internal class StartDateTimeLiveTournamentViewModel : BaseValidateViewModel
    {
        public StartDateTimeLiveTournamentViewModel(IMessenger messenger, IEnumerable<string> timeZoneIds)
        {
            this.messenger = messenger;
            TimeZoneViewModel = new TimeZoneViewModel(OnTimeZoneChanged);
            TimeZoneViewModel.Init(timeZoneIds);
        }
        
        public TimeZoneViewModel TimeZoneViewModel { get; }

        public DateTime Date
        {
            get => date;
            set
            {
                SetPropertyValue(ref date, value);
                // Both checks depend on the combined start, so a new date can change whether the
                // time is too close to now.
                Validate(nameof(Time));
                DateTimeChanged();
            }
        }

        public DateTime Time
        {
            get => time;
            set
            {
                SetPropertyValue(ref time, value);
                Validate(nameof(Date));
                DateTimeChanged();
            }
        }

        /// <summary>
        /// Only the day part of Date and the time of day of Time are used, and seconds are dropped.
        /// For example, a time of 14:37:42 gives 14:37:00.
        /// </summary>
        public LocalDateTime StartDateTime => (Date.Date + Time.TimeOfDay).ToLocalDateTime().With(TimeAdjusters.TruncateToMinute);

        private DateTimeZone TimeZone => TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;

        private void OnTimeZoneChanged(DateTimeZone timeZone)
        {
            ValidateDateTime();
            DateTimeChanged();
        }

        public void SetDefault()
        {
            TimeZoneViewModel.SetDefault();
            var zonedNow = SystemClock.Instance.GetCurrentInstant().InZone(TimeZone);
            Date = zonedNow.Date.ToDateTimeUnspecified();
            // The tick count becomes a DateTime on the first day of the DateTime range; only its
            // TimeOfDay is read later.
            Time = new DateTime(zonedNow.TickOfDay);
        }

        public void SetDates(LocalDateTime startDate, DateTimeZone timeZone)
        {
            TimeZoneViewModel.SelectedTimeZoneId = timeZone.Id;
            Date = startDate.Date.ToDateTimeUnspecified();
            Time = new DateTime(startDate.TickOfDay);
        }

        public void ClearDateTimeErrors()
        {
            ClearErrors(nameof(Date));
            ClearErrors(nameof(Time));
        }

        private void DateTimeChanged()
        {
            if (!IsReadOnly)
            {
                // The valid flag reflects the errors present when the message is sent, and nothing
                // is sent if no messenger was given.
                messenger?.Send(new LiveTournamentStartScheduleChangedMessage(StartDateTime, TimeZone, !HasErrors));
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName != nameof(Date) && propertyName != nameof(Time))
            {
                yield break;
            }
            
            // A local time that cannot be placed strictly in the zone yields only that zone error,
            // and the past-time checks are skipped.
            if (!StartDateTime.TryInZoneStrictly(TimeZone, out var zoned, out var errorText))
            {
                yield return new ValidationError(errorText, false);
                yield break;
            }

            var tournamentDate = zoned.ToInstant();
            var currentDate = SystemClock.Instance.GetCurrentInstant();
            switch (propertyName)
            {
                case nameof(Date):
                    if (tournamentDate < currentDate)
                    {
                        yield return new ValidationError(Resources.TOURNAMENT_START_DATE_HAS_PASSED, false);
                    }
                    
                    break;
                case nameof(Time):
                    // For example, with a start at 12:00 and the clock at 11:56, 11:55 is before
                    // now, so Time fails. Date passes, because 12:00 is still ahead.
                    if (tournamentDate - Duration.FromMinutes(minutesBeforeStart) < currentDate)
                    {
                        yield return new ValidationError($"Tournament start time has passed or there is less than {minutesBeforeStart} minutes left.", false);
                    }

                    break;
            }
        }

        private void ValidateDateTime()
        {
            Validate(nameof(Date));
            Validate(nameof(Time));
        }

        private readonly IMessenger messenger;
        /// <summary>
        /// This one constant sets both the threshold and the number shown in the error message.
        /// </summary>
        private const int minutesBeforeStart = 5;

        private DateTime date;
        private DateTime time;
    }
}
