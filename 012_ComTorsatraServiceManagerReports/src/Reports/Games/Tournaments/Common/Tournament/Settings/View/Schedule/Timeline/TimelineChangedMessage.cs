/*
 * Message with two forms: one carries only a changed flag, the other a collection of start dates.
 * Each constructor fills one property and leaves the other at its default.
 */
using System.Collections.Generic;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline
{
    internal class TimelineChangedMessage
    {
        public TimelineChangedMessage(bool isChanged)
        {
            IsChanged = isChanged;
        }

        public TimelineChangedMessage(ICollection<LocalDateTime> startDates)
        {
            StartDates = startDates;
        }

        public bool IsChanged { get; }

        public ICollection<LocalDateTime> StartDates { get; }
    }
}
