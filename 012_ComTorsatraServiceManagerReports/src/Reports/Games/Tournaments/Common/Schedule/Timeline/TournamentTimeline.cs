/*
 * Holds the timeline items of one tournament setting, along with a flag telling whether more
 * completed tournaments exist than were returned.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline
{
    internal class TournamentTimeline
    {
        public TournamentTimeline(IReadOnlyList<TournamentTimelineItem> items, bool hasMoreCompleted)
        {
            // A null list becomes an empty one, so Items is never null.
            Items = items ?? new List<TournamentTimelineItem>();
            HasMoreCompleted = hasMoreCompleted;
        }

        public IReadOnlyList<TournamentTimelineItem> Items { get; }

        public bool HasMoreCompleted { get; }
    }
}
