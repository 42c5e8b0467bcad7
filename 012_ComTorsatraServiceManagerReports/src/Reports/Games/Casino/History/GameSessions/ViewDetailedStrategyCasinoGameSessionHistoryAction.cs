/*
 * Opens detailed round history for a simulator strategy session. The action is enabled only when
 * the selected `BLBotSlotMachineSession` has `ShowRoundsHistory` set. It passes that session's
 * `GameSessionId`, rather than `Guid`, with its game name and server to the base `Execute`.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    internal class ViewDetailedStrategyCasinoGameSessionHistoryAction: BaseViewDetailedCasinoGameSessionHistory
    {
        protected override string Permission => "View simulator strategy casino game session detailed history (Web) (Strategy Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLBotSlotMachineSession) selectedObject).ShowRoundsHistory;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var botGameSession = (BLBotSlotMachineSession) selectedObject;
            Execute(botGameSession.GameName, botGameSession.GameSessionId, botGameSession.Server);
        }
    }
}
