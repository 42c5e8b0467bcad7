/*
 * Action that passes every hand in the current tournament hands report view to the detailed hand
 * history service.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.HandsHistory
{
    [CLSCompliant(false)]
    internal class ViewPokerTournamentDetailedHandsHistoryAction : BaseViewDetailedHandHistoryAction
    {
        /// <summary>
        /// Ignores the parameter and reads the controller's first selected hand instead. Every
        /// object in the view must be a BLBasePokerTournamentHand, or the Cast throws once it is
        /// enumerated. Their HistoryHand values go to the service together with the selected hand's
        /// number and server.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var selectedHand = (BLBasePokerTournamentHand) controller.FirstSelectedObject;

            DetailedHandHistoryService.ViewHandsFromReport(
                controller.CurrentReportContext.GetObjectsFromView().Cast<BLBasePokerTournamentHand>()
                    .Select(report => report.HistoryHand),
                selectedHand.HandNumber,
                selectedHand.Server
            );
        }
    }
}
