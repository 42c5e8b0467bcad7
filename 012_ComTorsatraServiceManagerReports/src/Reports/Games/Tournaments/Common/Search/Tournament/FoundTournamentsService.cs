/*
 * Loads full tournament records for a list of ids through a repository bound to one server and
 * returns them as a list result.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using BizLogic;
    using CommManagers;
    using General;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;

    internal class FoundTournamentsService {
        private readonly TournamentRepository tournamentRepository;

        public FoundTournamentsService(IServer server) {
            tournamentRepository = new TournamentRepository(server);
        }

        public async Task<ListCallResult<BLFoundTournament>> GetFoundTournaments(
            IReadOnlyList<BLBaseGUID> tournamentIds) {
            // Both a null list and an empty list are rejected before any repository call is made.
            if (tournamentIds == null) {
                throw new ArgumentNullException(nameof(tournamentIds));
            }

            if (!tournamentIds.Any()) {
                throw new TorsatraException("tournamentIds cant be empty");
            }

            AsyncCallEventArgs result =
                await tournamentRepository.FindTournamentByIds(tournamentIds.ToList());

            // A load that did not complete yields the shared empty result rather than null, so
            // callers can iterate without a null check.
            if (!result.IsLoaded) {
                return ListCallResult<BLFoundTournament>.EmptyList;
            }

            // Cast throws if the repository returns any object that is not a BLFoundTournament.
            return new ListCallResult<BLFoundTournament>(
                result.Objects.Cast<BLFoundTournament>().ToList());
        }
    }
}
