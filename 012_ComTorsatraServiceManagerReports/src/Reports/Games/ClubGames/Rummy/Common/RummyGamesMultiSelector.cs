/*
 * Supplies a multi-select game filter limited to rummy games. The public constructor builds a
 * RummyGamesService on the selector's server, and that service narrows the base game lookup to the
 * rummy meta type.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common
{
    internal class RummyGamesMultiSelector : GamesMultiSelector
    {
        private RummyGamesMultiSelector()
        {
        }

        public RummyGamesMultiSelector(SelectorParameters parameters)
            : base(new RummyGamesService(parameters.Server), parameters.Server)
        {
        }

        protected override BaseGameFilter<string> Create()
        {
            // Creates a bare instance through the private constructor, with no games service or
            // server.
            return new RummyGamesMultiSelector();
        }
    }

    internal class RummyGamesService : BaseGamesService
    {
        public RummyGamesService(BizLogic.IServer server) : base(server)
        {
        }

        protected override GameMetaType[] GameMetaTypes => new GameMetaType[]
        {
            GameMetaType.Rummy
        };
    }
}
