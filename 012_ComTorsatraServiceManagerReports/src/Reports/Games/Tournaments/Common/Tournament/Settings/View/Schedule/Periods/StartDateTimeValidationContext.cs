/*
 * Holds the shared state that start-time entries of one schedule period type are validated
 * against. That state is the list of chosen local start times, the time zone, the hourly flag, the
 * hourly repeat period and a registration minute count. It listens on the messenger for
 * schedule-type and announcement messages, and for repeat-period messages only when the type is
 * Periodical, then updates its state. Every message, every list change and every TimeZone
 * assignment ends in SendMessages, which fires OnContextChanged and then OnDateTimeListChanged, so
 * subscribers recompute after each edit.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods
{
    internal class StartDateTimeValidationContext
    {
        /// <summary>
        /// Upper bound, and fallback value, for RegistrationTotalMinutes.
        /// </summary>
        private const int REGISTRATION_PERIOD_IN_MINUTES = 5;
        /// <summary>
        /// May hold the same value more than once; CountOf reports how many times.
        /// </summary>
        private readonly List<LocalDateTime> dateTimeList;
        private DateTimeZone timeZone;
        /// <summary>
        /// Public delegate fields that SendMessages invokes in this order; either may be left null.
        /// </summary>
        public Action OnContextChanged;
        public Action OnDateTimeListChanged;

        public StartDateTimeValidationContext(IMessenger messenger, SchedulePeriodTypes periodType)
        {
            PeriodType = periodType;
            dateTimeList = new List<LocalDateTime>();
            // Used until a RepeatPeriodChangedMessage supplies another period.
            HourlyRepeatPeriod = TimeSpan.FromHours(1);

            messenger.Register<ScheduleTypeChangedMessage>(this, OnScheduleTypeChanged);
            messenger.Register<AnnouncementChangedMessage>(this, OnRegistrationPeriodChanged);
            if (periodType == SchedulePeriodTypes.Periodical)
            {
                messenger.Register<RepeatPeriodChangedMessage>(this, OnRepeatPeriodChanged);
            }
        }

        public SchedulePeriodTypes PeriodType { get; }
        public bool IsOnceType => PeriodType == SchedulePeriodTypes.Once;
        public bool IsHourlyType { get; private set; }
        public TimeSpan HourlyRepeatPeriod { get; private set; }
        public int RegistrationTotalMinutes { get; private set; }
        /// <summary>
        /// Returns a new list on each access, so callers cannot change the internal list through
        /// it.
        /// </summary>
        public List<LocalDateTime> DateTimeList => dateTimeList.ToList();

        public DateTimeZone TimeZone
        {
            get => timeZone;
            set
            {
                timeZone = value;
                SendMessages();
            }
        }

        public int CountOf(LocalDateTime dateTime)
        {
            // A result above 1 means the same date and time was entered twice.
            return dateTimeList.Count(contextDateTime => contextDateTime.Equals(dateTime));
        }

        /// <summary>
        /// Walks the entries in ascending order up to dateTime and returns the first earlier entry
        /// whose time of day differs from dateTime's by a whole multiple of repeatPeriod. The date
        /// part is ignored. For example, with a 1-hour period and an entry at 10:00, a dateTime of
        /// 12:00 gives a 2h difference, 2h % 1h is 0, so 10:00 is returned. A zero repeatPeriod
        /// makes the modulo throw DivideByZeroException.
        /// </summary>
        public LocalDateTime? GetDublicateDateTime(LocalDateTime dateTime, TimeSpan repeatPeriod)
        {
            foreach (LocalDateTime date in dateTimeList.OrderBy(date => date))
            {
                // Entries are sorted, so once one is later than dateTime no further entry can
                // precede it.
                if (dateTime < date)
                {
                    return null;
                }
                if (dateTime == date)
                {
                    // Skips the entry equal to dateTime, which is normally the value being checked
                    // itself.
                    continue;
                }
                if ((dateTime.TickOfDay - date.TickOfDay) % repeatPeriod.Ticks == 0)
                {
                    return date;
                }
            }
            return null;
        }

        public void AddDateTime(LocalDateTime newDateTime)
        {
            dateTimeList.Add(newDateTime);
            SendMessages();
        }

        public void RemoveDateTime(LocalDateTime newDateTime)
        {
            // Removes only the first equal entry, and still notifies if nothing matched.
            dateTimeList.Remove(newDateTime);
            SendMessages();
        }

        public void ClearDateTimeList()
        {
            dateTimeList.Clear();
            SendMessages();
        }

        public void ChangeDateTime(LocalDateTime oldDate, LocalDateTime newDate)
        {
            // Does nothing and sends no notification when oldDate is absent; otherwise the new
            // value goes to the end of the list.
            if (dateTimeList.Contains(oldDate))
            {
                dateTimeList.Remove(oldDate);
                dateTimeList.Add(newDate);
                SendMessages();
            }
        }

        private void OnScheduleTypeChanged(ScheduleTypeChangedMessage message)
        {
            // Reacts only to messages whose once/repeating kind matches this context's own period
            // type.
            if (IsOnceType != message.IsOnceType)
            {
                return;
            }
            IsHourlyType = message.IsHourlyType;
            SendMessages();
        }

        private void OnRepeatPeriodChanged(RepeatPeriodChangedMessage message)
        {
            HourlyRepeatPeriod = message.Period;
            SendMessages();
        }

        private void OnRegistrationPeriodChanged(AnnouncementChangedMessage message)
        {
            double registrationTotallMinuts = message.RegistrationPeriod.TotalMinutes;
            // Minute counts below 1 fall back to 5, and others are truncated and capped at 5, so
            // the result is always between 1 and 5. For example, 0.5 gives 5, 3.7 gives 3 and 30
            // gives 5.
            RegistrationTotalMinutes = registrationTotallMinuts < 1 ? REGISTRATION_PERIOD_IN_MINUTES
                                                                    : Math.Min((int)registrationTotallMinuts, REGISTRATION_PERIOD_IN_MINUTES);
            SendMessages();
        }

        private void SendMessages()
        {
            OnContextChanged?.Invoke();
            OnDateTimeListChanged?.Invoke();
        }
    }
}
