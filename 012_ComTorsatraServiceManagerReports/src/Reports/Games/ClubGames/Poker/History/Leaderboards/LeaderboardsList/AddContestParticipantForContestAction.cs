/*
 * Offers the add-participant action on rows of the contest list. Both overrides cast the row to
 * ContestReport, reuse the shared status and type check, and start the base add flow with the
 * contest's Guid, name and server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
	internal class AddContestParticipantForContestAction : AddContestParticipantAction
	{
		protected override bool CheckState(BLBase selectedObject)
		{
			ContestReport selectedObject1 = (ContestReport) selectedObject;
			return ContestParticipantAction.CheckState(selectedObject1.ContestStatus, selectedObject1.ContestType);
		}

		protected override void Execute(BLBase selectedObject)
		{
			ContestReport selectedObject1 = (ContestReport) selectedObject;
			AddContestParticipantAction.Execute((BLBaseGUID) selectedObject1.Guid, selectedObject1.Name, selectedObject1.Server);
		}
	}
}
