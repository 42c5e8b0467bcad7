/*
 * Opens the detailed hand history of one tournament player, combining the tournament taken from
 * the controller's root object with the selected player's GUID, entry and server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> View detailed hand history for tournament player action.</para>
    /// </summary>
    internal class ViewDetailedHandHistoryForTournamentPlayerAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The root object must implement ITournamentHistory or the cast throws; the tournament
            // GUID comes from it, not from the player row.
            ITournamentHistory tournament = (ITournamentHistory)controller.GetRootObject();
            BLBaseTournamentPlayers tournamentPlayer = (BLBaseTournamentPlayers)selectedObject;
            // The row's own server is passed, so the lookup targets the server the player row came
            // from.
            DetailedHandHistoryService.ViewTournamentPlayerHandHistory(tournament.Guid, tournamentPlayer.Guid, tournamentPlayer.Entry, tournamentPlayer.Server);
        }
    }
}
