/*
 * Keeps the sit'n'go unregister behaviour, including the status filter and confirmation, but
 * requires the Tournament Explorer permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> UnregisterTournament player action.</para>
    /// </summary>
    internal class UnregisterTournamentPlayerAction : UnregisterSitNGoPlayerAction
    {
        protected override string Permission => "Unregister player from tournament (Tournament Explorer)";
    }
}
