/*
 * Report action that opens the leaderboard-points editor for a selected contest participant row.
 * Its availability comes from the shared status and type check in ContestParticipantAction, and
 * both overrides expect the row to be a ContestParticipantReportBase.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
	internal class SetContestParticipantPointsAction : ContestParticipantAction
	{
		public override string GetCaption() => "Edit LBP";

		protected override string Permission => "Edit contest participant LBP";

		protected override bool CheckState(BLBase selectedObject)
		{
			ContestParticipantReportBase selectedObject1 = (ContestParticipantReportBase) selectedObject;
			return ContestParticipantAction.CheckState(selectedObject1.ContestStatus, selectedObject1.ContestType);
		}

		protected override void Execute(BLBase selectedObject)
		{
			ContestParticipantReportBase selectedObject1 = (ContestParticipantReportBase) selectedObject;
			// A new action logic is built on each run from the row's server, and EditLbp receives
			// the whole row.
			new AddContestParticipantActionLogic(selectedObject1.Server).EditLbp(selectedObject1);
		}
	}
}
