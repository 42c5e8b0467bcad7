/*
 * One tournament on a timeline, with its planned instant, its actual start instant and its status.
 */
using NodaTime;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline
{
    internal class TournamentTimelineItem : Entity
    {
        public TournamentTimelineItem(BLBaseGUID id, Instant plannedInstant, Instant? startedInstant, TournamentStatus status) :
            base(id)
        {
            PlannedInstant = plannedInstant;
            // A tournament with no start instant takes its planned instant, so StartInstant is set
            // even before the tournament starts.
            StartInstant = startedInstant.GetValueOrDefault(plannedInstant);
            Status = status;
        }

        public Instant PlannedInstant { get; }

        public Instant StartInstant { get; }

        public TournamentStatus Status { get; }
    }
}
