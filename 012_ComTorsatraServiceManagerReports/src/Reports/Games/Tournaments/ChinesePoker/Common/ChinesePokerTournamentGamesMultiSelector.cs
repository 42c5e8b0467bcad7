/*
 * Games multi-selector limited to Chinese poker tournament games. It gets this through the games
 * service it hands to its base, together with the server from the selector parameters.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Common
{
    internal class ChinesePokerTournamentGamesMultiSelector : GamesMultiSelector
    {
        private ChinesePokerTournamentGamesMultiSelector() 
        {
        }

        public ChinesePokerTournamentGamesMultiSelector(SelectorParameters parameters) : base(new ChinesePokerTournamentGamesService(parameters.Server), parameters.Server)
        {
        }

        /// <summary>
        /// Copies come from the private constructor, which calls the base constructor without a
        /// service or server.
        /// </summary>
        protected override BaseGameFilter<string> Create() => new ChinesePokerTournamentGamesMultiSelector();
    }
}
