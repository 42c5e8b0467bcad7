/*
 * Unregister action for the Windfall Explorer that reuses the sit and go unregister logic and
 * requires its own windfall permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players
{
    internal class UnregisterPokerWindfallPlayerAction : UnregisterSitNGoPlayerAction
    {
        protected override string Permission => "Unregister player from windfall (Windfall Explorer)";
    }
}
