/*
 * Menu action for a game machine in the Server Explorer: it is enabled only when the machine's
 * game is a room game and opens the machine statistics window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameMachineStatisticsAction : BaseViewSlotStatisticsAction
    {
        #region BaseViewSlotStatisticsAction members

        protected override string Permission
        {
            get
            {
                return "View casino game machine statistics (Server Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selection must be a BLGameMachine; a different type fails the cast with an
            // exception.
            BLGameMachine gameMachine = (BLGameMachine)selectedObject;
            return IsRoomGame(gameMachine.GameName, gameMachine.Server);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new ViewGameMachineStatisticsActionLogic(((BLGameMachine)selectedObject)).Call();
        }

        #endregion
    }
}
