/*
 * Supplies only the Poker meta type to the base games service, unlike PokerChineseGamesService,
 * which also adds ChinesePoker.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerGamesService : BaseGamesService
	{
		public PokerGamesService(IServer server) : base(server)
		{
		}

		protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Poker };
	}
}
