/*
 * Games finder for Chinese poker that reuses the base lookup of a wallet's games and picks the OFC
 * Pineapple game as the default.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    internal class ChinesePokerGamesFinder : BaseGamesFinder
    {
        public ChinesePokerGamesFinder(BaseGamesService gamesService, WalletAttributes walletAttributes, IServer server) : base(gamesService, walletAttributes, server)
        {
        }


        public override BLBaseGame GetDefaultGame(BLBaseGUID walletId)
        {
            // SingleOrDefault returns null when the wallet has no OFC Pineapple game and throws if
            // it has more than one.
            return GetGames(walletId).SingleOrDefault(game => game.GameType.Equals(constants.ClubGameTypes.OfcPineApple));
        }
    }
}
