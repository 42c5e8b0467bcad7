/*
 * Menu action for a bot slot machine session in the Bot Explorer. It is enabled only for room
 * games and opens the session statistics window through the bot constructor of
 * ViewGameSessionStatisticsActionLogic, which marks the bean as a bot.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewBotGameSessionStatisticsAction : BaseViewSlotStatisticsAction
    {
        #region BaseViewSlotStatisticsAction members

        protected override string Permission
        {
            get
            {
                return "View casino game session statistics (Bot Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selection must be a BLBotSlotMachineSession; any other type fails the cast.
            BLBotSlotMachineSession session = (BLBotSlotMachineSession)selectedObject;
            return IsRoomGame(session.GameName, session.Server);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new ViewGameSessionStatisticsActionLogic(((BLBotSlotMachineSession)selectedObject)).Call();
        }

        #endregion
    }
}
