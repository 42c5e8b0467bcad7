/*
 * Shared base for the enable and disable room actions: the target state given by the subclass
 * decides both when the action is available and what is sent to the casino service.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    abstract class EnableDisableGameRoomAction : MultiSelectionReportAction
    {
        private readonly bool enable;

        protected EnableDisableGameRoomAction(bool enable)
        {
            this.enable = enable;
        }
        
        /// <summary>
        /// Returns false as soon as one selected room already has the target state, so Enable is
        /// offered only when every selected room is inactive; an empty list yields true, and the
        /// foreach casts each item to BLGameRoom.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            foreach (BLGameRoom room in selectedObjects)
            {
                if (room.Active == enable)
                    return false;
            }
            return true;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // All selected rooms go in one SET_GAME_ROOM_ENABLED call as a GUID array plus the
            // flag, started asynchronously with no result handling here.
            CasinoServiceMethodCall methodCall = new CasinoServiceMethodCall(MethodIdCM.SET_GAME_ROOM_ENABLED, new object[] {TLConverter.PrepareGUIDArray(selectedObjects), enable}, server);
            methodCall.StartAsync();
        }
    }
}
