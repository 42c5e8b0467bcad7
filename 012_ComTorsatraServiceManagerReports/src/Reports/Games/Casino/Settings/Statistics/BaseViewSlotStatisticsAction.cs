/*
 * Base menu action for the slot statistics commands. It supplies the shared caption and the check
 * that subclasses use to decide whether a selected object's game supports statistics.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal abstract class BaseViewSlotStatisticsAction : SingleSelectionAction
    {
        #region SingleSelectionAction members

        public override string GetCaption()
        {
            return "View statistics";
        }

        #endregion

        /// <summary>
        /// Looks the game up by name in the server's cached casino games and returns true if its
        /// options include the room lobby, machine lobby or gold jackpot option. For example, a
        /// game with only the machine lobby option qualifies.
        /// </summary>
        protected static bool IsRoomGame(string gameName, IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            BLBaseGame game = sessionData.GamesConfig.CasinoGamesDictionary[gameName];
            BLGamesConfigOptions gamesConfigOptions = sessionData.Constants.GamesConfigOptions;
            return game.Options.Contains(gamesConfigOptions.RoomLobby) ||
                        game.Options.Contains(gamesConfigOptions.MachineLobby) ||
                        game.Options.Contains(gamesConfigOptions.GoldJackpot);
        }
    }
}
