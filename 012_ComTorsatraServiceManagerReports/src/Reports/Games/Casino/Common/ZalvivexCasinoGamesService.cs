using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    /// <summary>
    /// Provides casino games available on the server where a report has been executed.
    /// Restricted to machine lobby games without gold jackpot.
    /// </summary>
    class ZalvivexCasinoGamesService : CasinoGamesService
    {
        public ZalvivexCasinoGamesService(IServer server) : base(server)
        { }
        
        /// <summary>
        /// Provides machine lobby games without gold jackpot available on the server where a report has been executed.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<BLBaseGame> GetGames()
        {
            // Option objects come from the shared constants, the same source the machine lobby
            // service uses.
            BLGamesConfigOptions gamesConfigOptions = Constants.GamesConfigOptions;
            // Both conditions must hold. Gold jackpot lobbies are left out here but still appear
            // in MachineLobbyCasinoGamesService.
            return base.GetGames().Where(
                game => game.Options.Contains(gamesConfigOptions.MachineLobby) && !game.Options.Contains(gamesConfigOptions.GoldJackpot));
        }
    }
}
