/*
 * Opens the detailed round history of a casino game session. The action is enabled only when the
 * selected `BLGameSession` has `ShowRoundsHistory` set, and it passes the session's game name,
 * GUID and server to the base `Execute`.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    internal class ViewDetailedCasinoGameSessionHistoryAction : BaseViewDetailedCasinoGameSessionHistory
    {
        protected override string Permission => "View casino game session detailed history (Web) (Server Explorer)";

        /// <summary>
        /// The direct cast throws if the selected object is not a `BLGameSession`.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLGameSession) selectedObject).ShowRoundsHistory;
        }

        protected override void Execute(BLBase selectedObject) {
            var gameSession = (BLGameSession)selectedObject;
            Execute(gameSession.GameName, gameSession.Guid, gameSession.Server);
        }
    }
}
