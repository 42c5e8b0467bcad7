/*
 * Tree action, guarded by the "Create casino game room" permission, that opens the create-room
 * parameters through GameRoomsWizardHelper for the given server.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    class CreateGameRoomAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create game room";
        }

        protected override string Permission
        {
            get { return "Create casino game room"; }
        }

        protected override void Execute(IServer server)
        {
            // The action's own caption is passed on as the second argument.
            GameRoomsWizardHelper.ShowCreateGameRoomParameters(server, GetCaption());
        }
    }
}
