/*
 * Opens a find-hand search scoped to the selected player. The selected object is cast to a player
 * summary, and its server is used to create a hand repository plus poker and rummy detail loaders.
 * These feed a player-scoped view model, which is shown in a non-modal window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
	internal class FindPlayerHandAction : ReportsBase.SingleSelectionAction
	{
		/// <summary>
		/// Same Ctrl+H gesture as the tournament find-hand action.
		/// </summary>
		public override string KeyGesture => "ctrl+h";

		protected override string Permission => "Find hand (Player Explorer)";

		public override string GetCaption()
		{
			return "Find hand";
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Throws InvalidCastException if the selected object is not a BLPlayerSummaryInfo.
			var blPlayerSummaryInfo = (BLPlayerSummaryInfo)selectedObject;
			var server = blPlayerSummaryInfo.Server;
			var findHandRepository = new FindHandRepository(server);
			var loadDetailedHandHistoryLogic = new DetailedHandHistoryService(server);
			// The player search also gets the rummy history logic, for rummy hands among the hits.
			var loadDetailedHandHistoryForRummyActionLogic = new DetailedHandHistoryForRummyActionLogic(server);
			// The search is keyed by the player summary's Guid, and the player's account is passed
			// along with it.
			var findHandViewModel = FindHandViewModel.FindForPlayer(blPlayerSummaryInfo.Guid, blPlayerSummaryInfo.Player.Account, findHandRepository,
				loadDetailedHandHistoryLogic, loadDetailedHandHistoryForRummyActionLogic);
			var findHandWindow = new FindHandWindow(findHandViewModel);
			findHandWindow.Show();
		}
	}
}
