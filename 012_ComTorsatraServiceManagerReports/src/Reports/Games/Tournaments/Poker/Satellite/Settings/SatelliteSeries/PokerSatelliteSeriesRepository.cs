/*
 * Wraps four server calls for satellite series. Each returns the task from
 * SimplifiedServiceCall.AsyncCallTask, built from a method id, an argument array and the type the
 * result is read into. Callers await the task and read the outcome from the AsyncCallEventArgs, as
 * EnableDisableSatelliteSeriesAction does with LogicErrors.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class PokerSatelliteSeriesRepository : BaseRepository
    {
        public PokerSatelliteSeriesRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> GetSatelliteSeries(BLBaseGUID seriesId)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_POKER_TOURNAMENT_SERIES,
                server,
                new object[] { seriesId },
                typeof(BLPokerTournamentSeries));
        }

        /// <summary>
        /// Sends the whole series object along with the enable flag. The result is read as the info
        /// row type, not as the full series.
        /// </summary>
        public Task<AsyncCallEventArgs> SetSatelliteSeries(BLPokerTournamentSeries tournamentSeries, bool enable)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_POKER_TOURNAMENT_SERIES,
                server,
                new object[] { tournamentSeries, enable },
                typeof(BLPokerTournamentSeriesInfo));
        }

        /// <summary>
        /// Needs only the series id and the flag; no series object is sent.
        /// </summary>
        public Task<AsyncCallEventArgs> EnableSatelliteSeries(BLBaseGUID seriesId, bool enable)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.ENABLE_TOURNAMENT_SERIES,
                server,
                new object[] { seriesId, enable },
                typeof(BLPokerTournamentSeriesInfo));
        }

        /// <summary>
        /// The name is sent inside a filter transport object on which only seriesName is set.
        /// Results are read as BLFoundTournamentSeries.
        /// </summary>
        public Task<AsyncCallEventArgs> FindSatelliteSeries(string seriesName)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.LIST_POKER_TOURNAMENT_SERIES,
                server,
                new object[] { new TPokerTournamentSeriesFilter { seriesName = seriesName } },
                typeof(BLFoundTournamentSeries));
        }
    }
}
