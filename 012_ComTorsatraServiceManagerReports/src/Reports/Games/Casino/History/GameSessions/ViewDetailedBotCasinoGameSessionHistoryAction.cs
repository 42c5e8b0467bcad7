/*
 * Bot Explorer variant of the strategy session history action; it inherits the state check and
 * execution and changes only the permission name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    internal class ViewDetailedBotCasinoGameSessionHistoryAction : ViewDetailedStrategyCasinoGameSessionHistoryAction
    {
        protected override string Permission => "View casino game session detailed history (Web) (Bot Explorer)";
    }
}
