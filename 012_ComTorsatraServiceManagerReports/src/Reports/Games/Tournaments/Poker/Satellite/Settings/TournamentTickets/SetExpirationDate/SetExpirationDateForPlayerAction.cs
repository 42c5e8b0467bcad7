/*
 * Same expiration-date action, gated by the Player Explorer permission instead of the Server
 * Explorer one.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate {
    public class SetExpirationDateForPlayerAction : SetExpirationDateAction {
        protected override string Permission => "Set ticket expiration date (Player Explorer)";
    }
}
