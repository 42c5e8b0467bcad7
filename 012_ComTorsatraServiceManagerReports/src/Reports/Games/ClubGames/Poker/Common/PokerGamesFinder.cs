/*
 * Poker games finder that picks a wallet's default game. Among the wallet's games it keeps those
 * of the Poker meta type and looks for the one that is Texas Hold'em with the no-limit poker game
 * type.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerGamesFinder : BaseGamesFinder
    {
        public PokerGamesFinder(BaseGamesService gamesService, WalletAttributes walletAttributes, IServer server) : base(gamesService, walletAttributes, server)
        {
        }

        public override BLBaseGame GetDefaultGame(BLBaseGUID walletId)
        {
            var pokerGameTypes = constants.PokerGameTypes;
            var clubGameTypes = constants.ClubGameTypes;

            return GetGames(walletId)
                .Where(game => game.GameMetaType == GameMetaType.Poker)
                .Cast<BLPokerGame>()
                .SingleOrDefault(
                    game => game.GameType.Equals(clubGameTypes.TexasHoldem) &&
                        game.PokerGameType.Equals(pokerGameTypes.NoLimit));
        }
    }
}
