/*
 * Poker games filter whose game list comes from BoostPokerGamesService, so only boost games are
 * offered; Create returns a fresh instance through the parameterless constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    internal class PokerBoostGamesMultiSelector : PokerGamesFilter
    {
        public PokerBoostGamesMultiSelector()
        {
        }

        public PokerBoostGamesMultiSelector(SelectorParameters parameters) : base(new BoostPokerGamesService(parameters.Server), parameters.Server)
        {
        }

        protected override BaseGameFilter<string> Create() => new PokerBoostGamesMultiSelector();
    }
}
