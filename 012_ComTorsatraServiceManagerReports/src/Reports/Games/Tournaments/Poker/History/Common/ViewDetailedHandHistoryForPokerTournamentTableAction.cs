/*
 * Opens detailed hand history for one poker tournament table selected in a report. It uses the
 * table's Guid, tournament id and server together with the report filter's date period.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    [CLSCompliant(false)]
    internal class ViewDetailedHandHistoryForPokerTournamentTableAction : BaseViewDetailedHandHistoryAction
    {
        /// <summary>
        /// Availability follows the row's own Hands.Showlink flag. The cast assumes the selected
        /// object is a BLBasePokerTournamentTable.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject) =>
            ((BLBasePokerTournamentTable) selectedObject).Hands.Showlink;

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The current report filter must be a BLBasePokerTableFilter, or this cast throws
            // InvalidCastException.
            var filter = (BLBasePokerTableFilter) controller.CurrentReportContext.CurrentFilter;
            var table = (BLBasePokerTournamentTable) selectedObject;

            DetailedHandHistoryService.ViewTournamentHandHistory(
                table.Guid,
                table.TournamentId,
                filter.DatePeriod,
                table.Server);
        }
    }
}
