/*
 * Opens the detailed hand history for a player's windfall entry, using the selected row's
 * tournament guid, the row's own guid and the row's server.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class ViewDetailedHandHistoryForWindfallPlayerHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // Throws InvalidCastException unless the selected row is a
            // BLPlayerPokerWindfallHistory.
            BLPlayerPokerWindfallHistory playerWindfallHistory = (BLPlayerPokerWindfallHistory) selectedObject;
            DetailedHandHistoryService.ViewTournamentPlayerHandHistory(playerWindfallHistory.TournamentGuid,
                playerWindfallHistory.Guid, 1, playerWindfallHistory.Server);
        }
    }
}
