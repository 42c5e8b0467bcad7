/*
 * Requests schedule timeline data from the dictionary service asynchronously through
 * DictionarySimplifiedServiceCall, using the server held by BaseRepository. Three requests are
 * offered: the planned starts after a date, the next start after an instant, and the active and
 * completed tournaments of one setting. Each request builds its arguments, names a service method
 * id, and gives the result type that converts the reply.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NodaTime;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline
{
    internal class ScheduleTimelineRepository : BaseRepository
    {
        /// <summary>
        /// Upper bound on how many timeline rows a single request may ask for.
        /// </summary>
        private const int timelineMaxResults = 100;

        public ScheduleTimelineRepository(IServer server) : base(server)
        {
        }

        public Task<DictionaryServiceResult<BLScheduleTimeline>> Get(DateTime fromDate, BLBaseSchedule schedule, int maxResults)
        {
            // The requested count is capped: 250 becomes 100, and 40 stays 40.
            BLGetTournamentScheduleTimelineArgs arg = new BLGetTournamentScheduleTimelineArgs(fromDate, schedule, Math.Min(maxResults, timelineMaxResults));
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLScheduleTimeline>(DictionaryServiceMethodIdCM.GET_TOURNAMENT_SCHEDULE_TIMELINE, server, arg);
        }

        public Task<DictionaryServiceResult<TournamentScheduleNextStart>> GetNextStart(Instant from, BLBaseSchedule schedule)
        {
            var arg = new TGetTournamentScheduleNextStartArgs
            {
                fromDate = TLConverter.PrepareDateTime(from).GetDateTime(),
                schedule = schedule.CreateTransport()
            };
            return DictionarySimplifiedServiceCall.AsyncCallTask<TournamentScheduleNextStart>(DictionaryServiceMethodIdCM.GET_TOURNAMENT_SCHEDULE_NEXT_START, server, arg);
        }

        public async Task<CallResult<TournamentTimeline>> GetActiveAndCompletedTournaments(BLBaseGUID settingId, int maxCompleted)
        {
            // The reply is converted by TournamentTimelineTransportConverter, and its Value is
            // unwrapped below.
            var result = await DictionarySimplifiedServiceCall
                    .AsyncCallTask<TournamentTimelineTransportConverter>(DictionaryServiceMethodIdCM.GET_ACTIVE_AND_COMPLETED_TOURNAMENTS_BY_SETTINGS, server, settingId, maxCompleted);

            // A reply that did not load gives CallResult.Empty instead of throwing.
            if (!result.IsLoaded)
            {
                return CallResult<TournamentTimeline>.Empty;
            }

            // Single() requires exactly one returned object; zero or several throw
            // InvalidOperationException.
            return new CallResult<TournamentTimeline>(result.Objects.Single().Value);
        }
    }
}
