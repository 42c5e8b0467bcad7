/*
 * Tournament counterpart of the Player Explorer unregister action: the generic base is closed over
 * tournament player history rows, the constructor sets tourneyTypeName to "tournament", and
 * GetPermissions requires the Player Explorer tournament unregister permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> Unregister tournament player for player action.</para>
    /// </summary>
    internal class UnregisterTournamentPlayerForPlayerAction : BaseUnregisterPlayerForPlayerAction<BLTournamentPlayerHistory>
    {
        public UnregisterTournamentPlayerForPlayerAction()
        {
            tourneyTypeName = "tournament";
        }
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new string[] { "Unregister player from tournament (Player Explorer)" });
        }
    }
}
