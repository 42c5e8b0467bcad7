/*
 * Creates a FindTournamentService for tournaments in the seven listed statuses, Announced through
 * Paused. It also limits the search to the Regular, SitAndGo and Live tourney types and to games
 * from wallets with WalletAttributes.Games. Every Create call builds a new service.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    internal class FindTournamentServiceFactory
    {
        private readonly IServer server;

        public FindTournamentServiceFactory(IServer server)
        {
            this.server = server;
        }

        public FindTournamentService Create()
        {
            BLConstants constants = SessionDataCache.Instance[server].Constants;

            // These enum values become server status ids later, in BLFindTournamentsArgs.
            var tournamentStatuses = new[]
            {
                TournamentStatus.Announced,
                TournamentStatus.Registering,
                TournamentStatus.Seating,
                TournamentStatus.LateRegistration,
                TournamentStatus.Running,
                TournamentStatus.Dealing,
                TournamentStatus.Paused
            };

            BLTourneyTypes tourneyTypes = constants.TourneyTypes;
            var tourneyTypeIds = new[] {tourneyTypes.Regular, tourneyTypes.SitAndGo, tourneyTypes.Live};

            return new FindTournamentService(tournamentStatuses, tourneyTypeIds, WalletAttributes.Games, server);
        }
    }
}
