/*
 * Player Explorer variant that keeps the parent's state check and execution and changes only the
 * required permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    internal class ViewDetailedPlayerCasinoGameSessionHistoryAction : ViewDetailedCasinoGameSessionHistoryAction
    {
        protected override string Permission => "View casino game session detailed history (Web) (Player Explorer)";
    }
}
