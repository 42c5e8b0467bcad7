/*
 * Opens the windfall setting referenced by a ticket of the Windfall tourney type, handing the
 * ticket's server and TournamentSettingGuid to OpenPokerWindfallSettingsActionLogic.
 * GetPermissions lists both the edit and the view permission for poker windfall settings.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournamentSetting {
    internal class OpenPokerWindfallSettingFromTicketsAction : BaseTourneyTypeTicketAction {
        public override string GetCaption() => "Open windfall settings";

        public override PermissionsInfo GetPermissions() {
            return new PermissionsInfo(new[] { "Edit poker windfall setting", "View poker windfall setting" });
        }

        protected override void Execute(BLBase selectedObject) {
            BLTournamentTicket ticket = (BLTournamentTicket)selectedObject;

            // A new logic object is built on each call and bound to the ticket's own server, so
            // tickets from different servers open against their own server.
            OpenPokerWindfallSettingsActionLogic logic = new(ticket.Server);
            logic.Call(ticket.TournamentSettingGuid);
        }

        protected override ServerConstants.TourneyTypes GetTourneyType() => ServerConstants.TourneyTypes.Windfall;

        /// <summary>
        /// No per-ticket condition; unlike the explorer actions, a missing TournamentId does not
        /// matter here.
        /// </summary>
        protected override bool Check(BLTournamentTicket tournamentTicket) => true;
    }
}
