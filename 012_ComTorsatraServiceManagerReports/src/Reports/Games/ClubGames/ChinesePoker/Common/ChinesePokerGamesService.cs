/*
 * Games service limited to the Chinese poker meta type, so the base service deals only with games
 * of that kind.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    internal class ChinesePokerGamesService : BaseGamesService
    {
        public ChinesePokerGamesService(IServer server) : base(server)
        {
        }

        protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.ChinesePoker };
    }
}
