/*
 * Menu action for a casino game in the Server Explorer: it is enabled only when the selected game
 * is a room game and opens the whole-game statistics window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameStatisticsAction : BaseViewSlotStatisticsAction
    {
        #region BaseViewSlotStatisticsAction members

        protected override string Permission
        {
            get
            {
                return "View casino game statistics (Server Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selection must be a CasinoGamesReport, which supplies the game name and server.
            CasinoGamesReport gatewayGame = (CasinoGamesReport)selectedObject;
            return IsRoomGame(gatewayGame.GameName, gatewayGame.Server);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new ViewGameStatisticsActionLogic(((CasinoGamesReport)selectedObject)).Call();
        }

        #endregion
    }
}
