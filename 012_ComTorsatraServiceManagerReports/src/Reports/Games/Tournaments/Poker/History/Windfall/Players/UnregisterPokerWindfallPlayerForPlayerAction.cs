/*
 * Unregister action for a player's windfall row in the Player Explorer, typed to
 * BLPlayerPokerWindfallHistory, with its own permission and the tournament type name "windfall".
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players
{
    internal class UnregisterPokerWindfallPlayerForPlayerAction : BaseUnregisterPlayerForPlayerAction<BLPlayerPokerWindfallHistory>
    {
        public UnregisterPokerWindfallPlayerForPlayerAction()
        {
            // Sets the base tourneyTypeName field at construction, so the value is in place before
            // the action runs.
            tourneyTypeName = "windfall";
        }

        public override PermissionsInfo GetPermissions()
        {
            // The permission name must match the name configured for this action, or access checks
            // will not find it.
            return new PermissionsInfo("Unregister player from windfall (Player Explorer)");
        }
    }
}
