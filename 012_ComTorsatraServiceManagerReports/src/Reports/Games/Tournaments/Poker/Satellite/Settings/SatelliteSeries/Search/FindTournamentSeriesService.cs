/*
 * Runs a satellite series search for a text mask and adapts the result for the single-object
 * search popup. Find awaits the repository, and on a loaded result it casts every returned object
 * to BLFoundTournamentSeries and wraps each in a FoundTournamentSeriesRow. It reports the result
 * twice: first through the OnFound event, then as the returned FindObjects. On a result that did
 * not load, subscribers get a failure notice and the caller gets an empty FindObjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;
using IFindSingleObjectService = Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common.IFindSingleObjectService<Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search.FoundTournamentSeriesRow>;
using IFindObjectService = Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common.IFindObjectService<Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search.FoundTournamentSeriesRow>;
using AsyncCallEventArgs = Com.Torsatra.ServiceManager.CommManagers.AsyncCallEventArgs;
using FindObjects = Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common.FindObjects<Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search.FoundTournamentSeriesRow>;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search
{
    internal class FindTournamentSeriesService : IFindSingleObjectService
    {
        private readonly PokerSatelliteSeriesRepository tournamentSeriesRepository;

        /// <summary>
        /// Arguments are success, total record count and the rows; on failure the values are false,
        /// 0 and null, so handlers must check the flag before touching the list.
        /// </summary>
        public event Action<bool, int, IReadOnlyList<FoundTournamentSeriesRow>> OnFound;

        public FindTournamentSeriesService(IServer server)
        {
            tournamentSeriesRepository = new PokerSatelliteSeriesRepository(server);
        }

        /// <summary>
        /// The event fires before the returned task completes, so OnFound handlers run before the
        /// awaiting caller resumes.
        /// </summary>
        public async Task<FindObjects> Find(string mask)
        {
            var result = await tournamentSeriesRepository.FindSatelliteSeries(mask);
            if (result.IsLoaded)
            {
                // Cast throws if the repository returns any object that is not a
                // BLFoundTournamentSeries; ToList builds the list once so the event and the result
                // share the same rows.
                var rows = result.Objects.Cast<BLFoundTournamentSeries>().Select(series => new FoundTournamentSeriesRow(series)).ToList();
                // TotalRecords is narrowed to int here and again below, so both consumers see the
                // same count.
                OnFound?.Invoke(true, (int) result.TotalRecords, rows);

                return new FindObjects(rows, (int) result.TotalRecords);
            }

            OnFound?.Invoke(false, 0, null);

            return new FindObjects();
        }
    }
}
