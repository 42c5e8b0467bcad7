/*
 * Reuses the whole ticket deletion flow, replacing only the permission name that gates it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets {
    class DeletePlayerTicketsAction : DeleteTicketsAction {
        protected override string Permission => "Delete player poker tournament tickets (Player Explorer)";
    }
}
