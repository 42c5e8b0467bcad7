/*
 * Specializes the base games service for casino games by overriding GameMetaTypes with a
 * single-entry array holding only GameMetaType.Casino.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    class CasinoGamesService : BaseGamesService
    {
        public CasinoGamesService(IServer server) : base(server)
        { }

        protected override GameMetaType[] GameMetaTypes { get { return new[] { GameMetaType.Casino }; } }
    }
}
