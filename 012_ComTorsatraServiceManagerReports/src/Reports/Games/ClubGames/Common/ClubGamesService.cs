/*
 * Games service covering the club game meta types (poker, Chinese poker and rummy), so the base
 * service deals with all three kinds.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common
{
    internal class ClubGamesService : BaseGamesService
    {
        public ClubGamesService(IServer server) : base(server)
        {
        }

        protected override GameMetaType[] GameMetaTypes => new[]
        {
            GameMetaType.Poker,
            GameMetaType.ChinesePoker,
            GameMetaType.Rummy
        };
    }
}
