/*
 * Loads the names of active bad beat jackpots that match a poker game's game type. It uses the
 * cached session data of one server to look up wallet types, and a repository built for the same
 * server. LoadJackpot finds the game by name and takes its game type. It then sends that filter
 * together with whether the game's wallet is a cash wallet.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ
{
    internal class JackpotService
    {
        private readonly JackpotRepository jackpotRepository;
        private readonly BLGamesConfig gamesConfig;
        private readonly BLJackpotStatus jackpotStatus;
        private readonly BLJackpotType jackpotType;
        private readonly BLSessionData sessionData;

        public JackpotService(IServer server,
            BLGamesConfig gamesConfig,
            BLJackpotStatus jackpotStatus,
            BLJackpotType jackpotType)
        {
            sessionData = SessionDataCache.Instance[server];
            jackpotRepository = new JackpotRepository(server);
            this.gamesConfig = gamesConfig;
            this.jackpotStatus = jackpotStatus;
            this.jackpotType = jackpotType;
        }

        private bool IsCashWallet(BLBaseGUID walletId)
        {
            // A wallet counts as cash when its type's attribute includes the CurrencyCode flag.
            return sessionData.GetWalletType(walletId)
                .WalletAttribute.HasFlag(WalletAttribute.CurrencyCode);
        }

        public async Task<DictionaryServiceResult<BLEntityItem>> LoadJackpot(string gameName)
        {
            // The cast expects the entry stored under this name to be a BLPokerGame; any exception
            // here reaches the caller's handler.
            var gamePoker = (BLPokerGame) gamesConfig.PokerGamesDictionary[gameName];
            var wallet = sessionData.GetWalletType(gamePoker.Wallet);

            var isCashWallet = IsCashWallet(wallet.Guid);

            // Each filter holds exactly one value: the bad beat jackpot type, this game's type,
            // and the active status.
            return await jackpotRepository.GetJackpotNames(
                new[] {jackpotType.BadBeatJackpot},
                new[] {gamePoker.GameType},
                isCashWallet,
                new[] {jackpotStatus.Active});
        }
    }
}
