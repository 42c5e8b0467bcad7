/*
 * Searches a contest's participant candidates by a text mask and returns them as a found-objects
 * result, also raising OnFound. ContestId must be set before Find is called, because every query
 * sends it together with the mask. On a loaded reply the first result object is read as the
 * candidate list plus its total count; on a failed reply OnFound gets false with a null list and
 * an empty result is returned.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
	internal class FindContestParticipantService : IFindSingleObjectService<ContestParticipantCandidate>
	{
		private readonly ContestParticipantRepository contestParticipantRepository;

		public event System.Action<bool, int, System.Collections.Generic.IReadOnlyList<ContestParticipantCandidate>> OnFound;

		public Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID ContestId { get; set; }

		public FindContestParticipantService(ContestParticipantRepository contestParticipantRepository)
			=> this.contestParticipantRepository = contestParticipantRepository;

		public async Task<FindObjects<ContestParticipantCandidate>> Find(string mask)
		{
			AsyncCallEventArgs eventArgs = await this.contestParticipantRepository.FindContestParticipantCandidate(this.ContestId, mask);
			if (eventArgs.IsLoaded)
			{
				// Only the first reply object is used: it carries both the candidate items and a
				// TotalCount that is passed on separately from the items.
				ContestParticipantCandidates candidates = eventArgs.Objects.Cast<ContestParticipantCandidates>().First();
				System.Collections.Generic.IReadOnlyList<ContestParticipantCandidate> items = candidates.Candidates;
				// The int argument is always 0 here; the bool tells listeners whether the load
				// succeeded.
				this.OnFound?.Invoke(true, 0, items);
				return new FindObjects<ContestParticipantCandidate>(items, candidates.TotalCount);
			}
			this.OnFound?.Invoke(false, 0, null);
			return new FindObjects<ContestParticipantCandidate>();
		}
	}
}
