/*
 * Wraps a contest participant candidate for display in the find list. The base found-user view
 * model is built from the candidate's User, and the whole candidate is kept so that selection
 * handlers can read ParticipantId and Points.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
	internal class ContestParticipantCandidateViewModel : FoundUserViewModel
	{
		public ContestParticipantCandidate ContestParticipantCandidate { get; }

        public ContestParticipantCandidateViewModel(ContestParticipantCandidate contestParticipantCandidate, SessionContext sessionContext) : base (contestParticipantCandidate.User, sessionContext) 
			=> this.ContestParticipantCandidate = contestParticipantCandidate;
    }
}
