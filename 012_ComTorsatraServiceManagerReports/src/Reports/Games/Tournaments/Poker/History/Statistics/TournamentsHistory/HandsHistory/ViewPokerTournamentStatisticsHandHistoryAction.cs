/*
 * Opens the detailed hand history for a row of the tournament statistics hand report by passing
 * the row's table id, tournament id and server to DetailedHandHistoryService, with null as the
 * third argument.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory
{
	internal class ViewPokerTournamentStatisticsHandHistoryAction : BaseViewDetailedHandHistoryAction
	{
		protected override void Execute(BLBase selectedObject)
		{
			var obj = (PokerTournamentStatisticsHandHistoryReport)selectedObject;
			DetailedHandHistoryService.ViewTournamentHandHistory(obj.TableId, obj.TournamentId, null, obj.Server);
		}
	}
}
