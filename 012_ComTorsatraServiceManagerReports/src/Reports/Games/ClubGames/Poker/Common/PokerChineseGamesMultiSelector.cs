/*
 * Poker games filter fed by PokerChineseGamesService, so it lists both regular and Chinese poker
 * games. The public constructors take either selector parameters or a server directly, and the
 * private parameterless one is used only by Create.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class PokerChineseGamesMultiSelector : PokerGamesFilter
    {
        private PokerChineseGamesMultiSelector()
        {
        }

        public PokerChineseGamesMultiSelector(SelectorParameters parameters) : this(parameters.Server)
        {
        }

        public PokerChineseGamesMultiSelector(IServer server) : base(new PokerChineseGamesService(server), server)
        {
        }

        protected override BaseGameFilter<string> Create() => new PokerChineseGamesMultiSelector();
    }
}
