/*
 * Opens the detailed hand history for the selected statistics row, using that row's game session
 * id and server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    class ViewPokerGamesStatisticsHandHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // The direct cast throws InvalidCastException if the selection is any other type of
            // row.
            var report = (PokerGameStatisticsHandHistoryReport)selectedObject;
            DetailedHandHistoryService.ViewPlayerHandHistory(report.GameSessionId, report.Server);
        }
    }
}
