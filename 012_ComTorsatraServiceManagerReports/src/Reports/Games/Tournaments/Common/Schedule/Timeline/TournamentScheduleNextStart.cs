/*
 * Wraps the next start returned by the service, converted into a NodaTime Instant by
 * TLConverter.GetInstant.
 */
using NodaTime;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline
{
    public class TournamentScheduleNextStart
    {
        public TournamentScheduleNextStart(TDateTime dateTime, IServer server)
        {
            Instant = TLConverter.GetInstant(dateTime);
        }

        public Instant Instant { get; }
    }
}
