/*
 * Single-selection action, guarded by the "Edit casino game room" permission, that opens the edit
 * parameters for the chosen game room.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    class EditGameRoomAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit game room";
        }

        protected override string Permission
        {
            get { return "Edit casino game room"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast assumes the selection is a BLGameRoom; any other BLBase type throws
            // InvalidCastException here.
            GameRoomsWizardHelper.ShowEditGameRoomParameters((BLGameRoom)selectedObject, GetCaption());
        }
    }
}
