/*
 * Opens a find-hand search scoped to the selected tournament, following the same steps as the
 * player action. The selected object is cast to a tournament history, and its server is used to
 * create the repository and the poker and rummy detail loaders. The resulting view model is shown
 * in a non-modal window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
	internal class FindTournamentHandAction : ReportsBase.SingleSelectionAction
	{
		/// <summary>
		/// Unlike the player action, the permission name is supplied by whoever constructs this
		/// action.
		/// </summary>
		public FindTournamentHandAction(string permission)
		{
			Permission = permission;
		}

		public override string KeyGesture => "ctrl+h";

		protected override string Permission { get; }

		public override string GetCaption()
		{
			return "Find hand";
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Throws InvalidCastException if the selected object does not implement
			// ITournamentHistory.
			var tournamentHistory = (ITournamentHistory)selectedObject;
			var server = tournamentHistory.Server;
			var findHandRepository = new FindHandRepository(server);
			var loadDetailedHandHistoryLogic = new DetailedHandHistoryService(server);
			var loadDetailedHandHistoryForRummyActionLogic = new DetailedHandHistoryForRummyActionLogic(server);
			// The search is keyed by the tournament's Guid, and its name is passed along with it.
			var findHandViewModel = FindHandViewModel.FindInTournament(tournamentHistory.Guid, tournamentHistory.Name, findHandRepository,
				loadDetailedHandHistoryLogic, loadDetailedHandHistoryForRummyActionLogic);
			var findHandWindow = new FindHandWindow(findHandViewModel);
			findHandWindow.Show();
		}
	}
}
