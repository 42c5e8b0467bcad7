/*
 * Builds a TournamentTimeline from its transport form inside the constructor, and exposes the
 * result as Value. Each transport item becomes a TournamentTimelineItem with its GUID, instants
 * and status.
 */
using System.Linq;
using NodaTime;
using NodaTime.Extensions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline
{
    internal class TournamentTimelineTransportConverter
    {
        public TournamentTimelineTransportConverter(TTournamentTimeline timeline, IServer server)
        {
            // A null items array passes null on, and TournamentTimeline then swaps in an empty
            // list.
            var items = timeline.items?.Select(item => Create(item, server)).ToList();
            Value = new TournamentTimeline(items, timeline.hasMoreCompleted);
        }

        public TournamentTimeline Value { get; }

        private static TournamentTimelineItem Create(TTournamentTimelineItem item, IServer server)
        {
            BLBaseGUID id = item.guid.GetBaseGUID();
            // The planned start date is required; a null one throws InvalidOperationException.
            Instant plannedInst = item.plannedStartDate.Value.ToInstant();
            Instant? startedInst = item.startedDate?.ToInstant();
            // The status converter is built from the session constants for each item.
            TournamentStatusEnumConverter converter = new TournamentStatusEnumConverter(SessionDataCache.Instance[server].Constants.TournamentStatuses);
            TournamentStatus status = converter.CreateEnum(item.status);
            return new TournamentTimelineItem(id, plannedInst, startedInst, status);
        }
    }
}
