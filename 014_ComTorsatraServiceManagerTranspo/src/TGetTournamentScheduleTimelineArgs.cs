/*
 * Like the next-start arguments, but it takes a TBasePeriodicalSchedule and an int maxResults,
 * which defaults to zero.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetTournamentScheduleTimelineArgs
    {
        public Nullable<DateTime> fromDate;
        public int maxResults;
        public TBasePeriodicalSchedule schedule;
    }
}
