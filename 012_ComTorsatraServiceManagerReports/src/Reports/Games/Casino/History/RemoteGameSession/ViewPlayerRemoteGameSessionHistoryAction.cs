/*
 * Behaves exactly like the server-explorer history action but checks a separate player-explorer
 * permission string.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class ViewPlayerRemoteGameSessionHistoryAction : ViewRemoteGameSessionHistoryAction
    {
        protected override string Permission => "View remote session history (Player Explorer)";
    }
}
