/*
 * Opens the detailed hand history for a selected opponent-tournament row, and is enabled only when
 * HeroHands is above zero. Both methods cast the selection to OpponentTournamentReport, so any
 * other BLBase type throws InvalidCastException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class ViewOpponentTournamentHandHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((OpponentTournamentReport)selectedObject).HeroHands > 0;
        }

        protected override void Execute(BLBase selectedObject)
        {
            DetailedHandHistoryService.ViewOpponentHandHistory((OpponentTournamentReport)selectedObject);
        }
    }
}
