/*
 * Opens the live tournament setting that a ticket refers to, for tickets of the Live tourney type.
 * Unlike the other setting actions, it also passes the ticket's tournament status to
 * OpenPokerLiveTournamentSettingActionLogic. It names the edit and view permissions both in
 * GetPermissions and in the logic's constructor.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournamentSetting {
    internal class OpenLiveTournamentSettingFromTicketsAction : BaseTourneyTypeTicketAction {
        public override string GetCaption() => "Open live tournament settings";

        public override PermissionsInfo GetPermissions() {
            return new PermissionsInfo(new[] { "Edit live tournament setting", "View live tournament setting" });
        }

        protected override void Execute(BLBase selectedObject) {
            BLTournamentTicket ticket = (BLTournamentTicket)selectedObject;

            string tournamentStatusString = ticket.TournamentStatus;

            // The permission strings are written out twice, here and in GetPermissions, so
            // renaming one means updating both.
            OpenPokerLiveTournamentSettingActionLogic logic = new(
                ticket.Server,
                editPermission: "Edit live tournament setting",
                viewPermission: "View live tournament setting");
            logic.Call(
                ticket.TournamentSettingGuid,
                tournamentStatusString);
        }

        protected override ServerConstants.TourneyTypes GetTourneyType() => ServerConstants.TourneyTypes.Live;

        /// <summary>
        /// Every ticket passes this check; Execute needs only the setting GUID and the status
        /// string, not a TournamentId.
        /// </summary>
        protected override bool Check(BLTournamentTicket tournamentTicket) => true;
    }
}
