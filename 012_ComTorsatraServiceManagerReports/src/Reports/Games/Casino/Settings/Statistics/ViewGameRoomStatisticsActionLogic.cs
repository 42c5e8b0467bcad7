/*
 * Loads statistics for one game room by its GUID through GET_GAME_ROOM_STATISTICS and builds the
 * result as BLGameRoomStatistics. The window gets the room's game as its caption and no face.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameRoomStatisticsActionLogic : BaseViewSlotStatisticsActionLogic
    {
        private readonly BLBaseGUID gameRoomId;

        public ViewGameRoomStatisticsActionLogic(BLGameRoom gameRoom) :
            base(SlotStatisticsType.Room, gameRoom.Game, gameRoom.Server)
        {
            // Only the id is kept, copied at construction, since the load needs nothing else from
            // the room.
            gameRoomId = gameRoom.Guid;
        }

        protected override void LoadStatistics()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_GAME_ROOM_STATISTICS, server,
                new object[] { gameRoomId }, typeof(BLGameRoomStatistics), LoadStatisticsCompleted);
        }
    }
}
