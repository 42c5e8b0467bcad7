/*
 * Opens the sit'n'go setting referenced by a ticket of the SitAndGo tourney type. It calls
 * OpenPokerSitNGoSettingActionLogic, built on the ticket's server, with the ticket's
 * TournamentSettingGuid.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournamentSetting {
    internal class OpenSitNGoSettingFromTicketsAction : BaseTourneyTypeTicketAction {
        public override string GetCaption() => "Open sit'n'go settings";

        public override PermissionsInfo GetPermissions() {
            return new PermissionsInfo(new[] { "Edit poker sit'n'go setting", "View poker sit'n'go setting" });
        }

        protected override void Execute(BLBase selectedObject) {
            BLTournamentTicket ticket = (BLTournamentTicket)selectedObject;

            // A fresh logic object is created on each Execute, tied to the server the ticket came
            // from.
            OpenPokerSitNGoSettingActionLogic logic = new(ticket.Server);
            logic.Call(ticket.TournamentSettingGuid);
        }

        protected override ServerConstants.TourneyTypes GetTourneyType() => ServerConstants.TourneyTypes.SitAndGo;

        /// <summary>
        /// Always true: only the setting GUID is read, so a ticket without a TournamentId still
        /// qualifies.
        /// </summary>
        protected override bool Check(BLTournamentTicket tournamentTicket) => true;
    }
}
