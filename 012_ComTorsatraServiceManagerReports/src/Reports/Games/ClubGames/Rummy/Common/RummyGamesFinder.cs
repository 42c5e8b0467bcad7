/*
 * Games finder whose default game for a wallet is simply the first game GetGames returns, or null
 * when there is none.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common
{
    class RummyGamesFinder : BaseGamesFinder
    {
        public RummyGamesFinder(
            BaseGamesService gamesService,
            WalletAttributes walletAttributes,
            IServer server) : base(gamesService, walletAttributes, server)
        {
        }

        /// <summary>
        /// Which game counts as the default therefore depends entirely on the order GetGames
        /// returns.
        /// </summary>
        public override BLBaseGame GetDefaultGame(BLBaseGUID walletId)
        {
            return GetGames(walletId).FirstOrDefault();
        }
    }
}
