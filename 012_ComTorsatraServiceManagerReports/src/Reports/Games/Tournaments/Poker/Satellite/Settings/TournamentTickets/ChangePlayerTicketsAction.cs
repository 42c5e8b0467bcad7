/*
 * Runs the same ticket exchange as ChangeTicketsAction, but under its own permission string.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    class ChangePlayerTicketsAction : ChangeTicketsAction
    {
        protected override string Permission
        {
            get { return "Change player poker tournament tickets (Player Explorer)"; }
        }
    }
}
