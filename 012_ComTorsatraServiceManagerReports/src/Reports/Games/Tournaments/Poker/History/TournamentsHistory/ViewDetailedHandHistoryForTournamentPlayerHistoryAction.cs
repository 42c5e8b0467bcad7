/*
 * Opens the detailed hand history of one player in one tournament from a player history row,
 * leaving the enabled-state check to BaseViewDetailedHandHistoryAction.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
	class ViewDetailedHandHistoryForTournamentPlayerHistoryAction : BaseViewDetailedHandHistoryAction
	{
		protected override void Execute(BLBase selectedObject)
		{
			var sngHistory = (BLBasePlayerSitNGoHistory)selectedObject;
			// Passes the tournament GUID, the row's own GUID, the entry and the server, so a
			// player with several entries gets the hands of the selected entry.
			DetailedHandHistoryService.ViewTournamentPlayerHandHistory(sngHistory.TournamentGuid, sngHistory.Guid, sngHistory.Entry, sngHistory.Server);
		}
	}
}
