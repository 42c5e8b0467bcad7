/*
 * Search view model for picking a single contest participant candidate. The generic single-object
 * finder base receives the search service and the messenger. This class only supplies how each
 * found row becomes a ContestParticipantCandidateViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
    internal class FindContestParticipantViewModel : FindSingleObjectViewModel<ContestParticipantCandidate, ContestParticipantCandidateViewModel>
	{
		private readonly SessionContext sessionContext;

		public FindContestParticipantViewModel(FindContestParticipantService findContestParticipantService, SessionContext sessionContext, IMessenger messenger) : base (findContestParticipantService, messenger) 
			=> this.sessionContext = sessionContext;

        /// <summary>
        /// Each row gets a new item view model that carries the same session context passed in at
        /// construction.
        /// </summary>
        protected override ContestParticipantCandidateViewModel CreateItemViewModel(ContestParticipantCandidate row) 
			=> new ContestParticipantCandidateViewModel (row, this.sessionContext);
    }
}
