/*
 * Supplies the tournament-specific parts to BaseRegisterTournamentPlayerActionLogic. Registration
 * info is fetched, and the player registered, through PokerTournamentRepository for a fixed
 * tournament id and players type. It also exposes one candidate search service bound to the same
 * tournament. The base's tourney type, wallet and server come from the constructor.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class RegisterTournamentPlayerActionLogic : BaseRegisterTournamentPlayerActionLogic
    {
        private readonly BLBaseGUID tournamentId;
        private readonly Type type;
        private readonly PokerTournamentRepository pokerTournamentRepository;
        private readonly FindCandidateService findCandidateService;

        public RegisterTournamentPlayerActionLogic(BLBaseGUID tournamentId, BLBaseGUID tourneyType, BLBaseGUID walletId, IServer server, Type type)
            : base(tourneyType, walletId, server)
        {
            this.tournamentId = tournamentId;
            this.type = type;
            pokerTournamentRepository = new PokerTournamentRepository(server);
            // Built with a null setting id, so each search sends the tournament id, a null setting
            // and the mask.
            findCandidateService = new FindCandidateService(tournamentId, null, server);
        }

        protected override MethodCallInfo GetPokerTournamentRegistrationInfo()
        {
            return pokerTournamentRepository.GetPokerTournamentRegistrationInfo(tournamentId);
        }

        protected override System.Threading.Tasks.Task<AsyncCallEventArgs> RegisterTournamentPlayer(BLBaseGUID selectedRegistrationType, BLBaseGUID playerId, decimal? startingStack)
        {
            // Parameter order differs from this method's signature. The repository receives
            // tournament id, player id, registration type, starting stack, then the players type
            // chosen by the action.
            return pokerTournamentRepository.RegisterTournamentPlayer(tournamentId, playerId, selectedRegistrationType, startingStack, type);
        }

        protected override FindCandidateService FindCandidateService()
        {
            // Returns the same instance on every call, so handlers subscribed to its OnFound stay
            // attached between searches.
            return findCandidateService;
        }
    }
}
