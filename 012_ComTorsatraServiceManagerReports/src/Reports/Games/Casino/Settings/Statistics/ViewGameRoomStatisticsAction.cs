/*
 * Menu action for a game room in the Server Explorer: it is enabled only when the room's game is a
 * room game and opens the room statistics window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameRoomStatisticsAction : BaseViewSlotStatisticsAction
    {
        #region BaseViewSlotStatisticsAction members

        protected override string Permission
        {
            get
            {
                return "View casino game room statistics (Server  Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selection must be a BLGameRoom; otherwise the cast throws.
            BLGameRoom room = (BLGameRoom)selectedObject;
            return IsRoomGame(room.GameName, room.Server);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new ViewGameRoomStatisticsActionLogic(((BLGameRoom)selectedObject)).Call();
        }

        #endregion
    }
}
