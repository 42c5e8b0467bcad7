/*
 * A poker games filter that gets its games from a PokerChineseTournamentGamesService, built for
 * the server in the selector parameters.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    internal class PokerChineseTournamentGamesMultiSelector : PokerGamesFilter
    {
        private PokerChineseTournamentGamesMultiSelector()
        {
        }

        public PokerChineseTournamentGamesMultiSelector(SelectorParameters parameters)
            : base(new PokerChineseTournamentGamesService(parameters.Server), parameters.Server)
        {
        }

        /// <summary>
        /// New instances come from the private constructor, without the service and server that the
        /// public constructor passes to the base.
        /// </summary>
        protected override BaseGameFilter<string> Create()
        {
            return new PokerChineseTournamentGamesMultiSelector();
        }
    }
}
