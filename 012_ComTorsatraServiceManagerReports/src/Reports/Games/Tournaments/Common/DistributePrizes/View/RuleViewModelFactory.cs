/*
 * Builds the view model for one prize distribution rule chosen for a canceled tournament. The
 * factory keeps the repository, distribution data, server and messenger it is given at
 * construction, and passes them to every rule view model it creates, together with the tournament
 * state given on each call. Only the ticket-to-all rule also gets a tournament search view model.
 * That search view model is built from the server's cached session constants, the canceled
 * tournament's wallet and pocket, and the shared messenger.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.HalfEquallyHalfByChipsRule.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.LowestPrizeRestByChipsRule.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.ReturnContributionsRule.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TakePrizePoolToHouse.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View
{
    class RuleViewModelFactory
    {
        private readonly CanceledTournamentRepository repository;
        private readonly DistributePrizesData data;
        private readonly IServer server;
        private readonly IMessenger messenger;

        public RuleViewModelFactory(CanceledTournamentRepository repository, DistributePrizesData data, IServer server, IMessenger messenger)
        {
            this.repository = repository;
            this.data = data;
            this.server = server;
            this.messenger = messenger;
        }

        /// <summary>
        /// Maps each rule value to its own view model type and returns a new instance on every
        /// call, so two calls with the same rule share no view model state. A rule value with no
        /// case here throws ArgumentOutOfRangeException.
        /// </summary>
        public RuleViewModel CreateViewModel(PrizesDistributionRule rule, CanceledTournamentState tournamentState)
        {
            switch (rule)
            {
                case PrizesDistributionRule.HalfEquallyHalfByChips:
                    return new HalfEquallyHalfByChipsRuleViewModel(data, repository, tournamentState);
                case PrizesDistributionRule.ReturnContributions:
                    return new ReturnContributionsRuleViewModel(data, repository, tournamentState);
                case PrizesDistributionRule.LowestPrizeRestByChips:
                    return new LowestPrizeRestByChipsRuleViewModel(data, repository, tournamentState);
                case PrizesDistributionRule.TicketToAll:
                    // The search view model is built only for this rule, and it is given the
                    // canceled tournament's wallet and pocket ids.
                    var findTournamentViewModel = CreateFindViewModel(tournamentState.WalletType, tournamentState.PocketId);
                    return new TicketToAllRuleViewModel(data, repository, tournamentState, findTournamentViewModel, messenger);
                case PrizesDistributionRule.TakePrizePoolToHouse:
                    return new TakePrizePoolToHouseViewModel(data, repository, tournamentState);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Limits the search to four tournament statuses (announced, registering, seating, late
        /// registration) and to the regular and sit-and-go tourney type ids. The search service
        /// gets the factory's server, and the view model gets the factory's messenger.
        /// </summary>
        private FindTournamentViewModel CreateFindViewModel(BLBaseGUID tournamentWalletId, BLBaseGUID tournamentPocketId)
        {
            // The tourney type ids come from this server's entry in the session cache, not from
            // fixed values.
            var constants = SessionDataCache.Instance[server].Constants;

            var tournamentStatusesForFiltering = new[] { TournamentStatus.Announced, TournamentStatus.Registering, TournamentStatus.Seating, TournamentStatus.LateRegistration };
            var tourneyTypes = constants.TourneyTypes;
            var tournamentTypesForFiltering = new BLBaseGUID[] { tourneyTypes.Regular, tourneyTypes.SitAndGo };

            var serviceProvider = new FindTournamentService(tournamentStatusesForFiltering, tournamentTypesForFiltering, tournamentWalletId, tournamentPocketId, server);
            return new FindTournamentViewModel(serviceProvider, messenger);
        }
    }
}
