/*
 * Reuses the remote-session close action under a separate permission string for the player
 * explorer.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class ClosePlayerRemoteGameSessionAction : CloseRemoteGameSessionAction
    {
        protected override string Permission => "Close remote game session (Player Explorer)";
    }
}
