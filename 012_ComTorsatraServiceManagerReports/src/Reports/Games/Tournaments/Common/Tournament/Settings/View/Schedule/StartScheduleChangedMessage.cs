/*
 * Carries a schedule's start dates as NodaTime local date-times together with a validity flag; the
 * constructor sets both once and they are read-only afterwards.
 */
using System.Collections.Generic;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule
{
    internal class StartScheduleChangedMessage
    {
        public StartScheduleChangedMessage(ICollection<LocalDateTime> startDates, bool isValid)
        {
            StartDates = startDates;
            IsValid = isValid;
        }

        public ICollection<LocalDateTime> StartDates { get; }

        public bool IsValid { get; }
    }
}
