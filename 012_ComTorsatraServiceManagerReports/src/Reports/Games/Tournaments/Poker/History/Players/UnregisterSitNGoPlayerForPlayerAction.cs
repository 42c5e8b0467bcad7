/*
 * Player Explorer variant of the unregister action for sit'n'go history rows: the constructor sets
 * the inherited tourneyTypeName to "sit'n'go", and GetPermissions requires the Player Explorer
 * sit'n'go unregister permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> Unregister sit'n'go player for player action.</para>
    /// </summary>
    internal class UnregisterSitNGoPlayerForPlayerAction : BaseUnregisterPlayerForPlayerAction<BLSitNGoPlayerHistory>
    {
        public UnregisterSitNGoPlayerForPlayerAction()
        {
            tourneyTypeName = "sit'n'go";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new string[] { "Unregister player from sit'n'go (Player Explorer)" });
        }
    }
}
