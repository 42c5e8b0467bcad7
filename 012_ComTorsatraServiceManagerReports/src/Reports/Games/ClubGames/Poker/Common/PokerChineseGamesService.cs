/*
 * Supplies the base games service with two meta types, Poker and ChinesePoker, which select the
 * games it works with.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerChineseGamesService : BaseGamesService
	{
		public PokerChineseGamesService(IServer server) : base(server)
		{
		}

		protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Poker, GameMetaType.ChinesePoker };
	}
}
