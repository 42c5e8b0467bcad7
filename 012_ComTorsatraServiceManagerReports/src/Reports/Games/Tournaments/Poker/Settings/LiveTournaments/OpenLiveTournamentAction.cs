/*
 * Opens the settings view for a single selected live poker tournament, passing its identifier and
 * displayed status text to the shared settings logic together with the edit and view permission
 * names.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Open poker live tournament.
    /// </summary>
    class OpenLiveTournamentAction : SingleSelectionAction
    {
        /// <summary>
        /// Gets action name.
        /// </summary>
        /// <returns>Returns caption.</returns>
        public override string GetCaption()
        {
            return "Open live tournament settings";
        }

        public override PermissionsInfo GetPermissions()
        {
            // Declares the edit and view permissions for the action; Execute passes the same two
            // names to the settings logic.
            return new PermissionsInfo("Edit live tournament setting", "View live tournament setting");
        }

        /// <summary>
        /// Call live tournament settings view.
        /// </summary>
        /// <param name="selectedObject">Selected object.</param>
        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            // The cast throws InvalidCastException if the selected object is not a live poker
            // tournament.
            var selected = (BLLivePokerTournament)selectedObject;
            BLBaseGUID guid = selected.Guid;
            string tournamentStatus = selected.Status.GetCurrentItemText;
            const string editPermission = "Edit live tournament setting";
            const string viewPermission = "View live tournament setting";

            // The permission strings here repeat those in GetPermissions, so changing one without
            // the other makes the declared and the applied permissions differ.
            var action = new OpenPokerLiveTournamentSettingActionLogic(server, editPermission, viewPermission);
            action.Call(guid, tournamentStatus);
        }
    }
}
