/*
 * Runs the server search for a tournament's registration candidates, sending the tournament id,
 * setting id and text mask. It reports the outcome twice: through the OnFound event and through
 * the returned FindObjects. A loaded response yields the candidates with their TotalCount.
 * Otherwise the event gets false, zero and null, and an empty FindObjects is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class FindCandidateService : IFindSingleObjectService<BLPokerTournamentRegistrationCandidate>
    {
        private readonly BLBaseGUID tournamentId;
        private readonly BLBaseGUID tournamentSettingId;
        private readonly IServer server;

        /// <summary>
        /// Raised inside Find, before it returns, with the loaded flag, total count and candidate
        /// list.
        /// </summary>
        public event Action<bool, int, IReadOnlyList<BLPokerTournamentRegistrationCandidate>> OnFound;

        public FindCandidateService(BLBaseGUID tournamentId, BLBaseGUID tournamentSettingId, IServer server)
        {
            this.tournamentSettingId = tournamentSettingId;
            this.server = server;
            this.tournamentId = tournamentId;
        }

        public async System.Threading.Tasks.Task<FindObjects<BLPokerTournamentRegistrationCandidate>> Find(string mask)
        {
            // The argument order is tournament id, setting id, mask.
            // RegisterTournamentPlayerActionLogic passes null for the setting id. The reply is
            // requested as a BLPokerTournamentRegistrationCandidatesList.
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_POKER_TOURNAMENT_PLAYER_REGISTRATION_CANDIDATE,
                                                                                server, new object[] { tournamentId, tournamentSettingId, mask },
                                                                                typeof(BLPokerTournamentRegistrationCandidatesList));
            if (args.IsLoaded)
            {
                // Only the first object of the reply is used. Cast and First throw if it holds no
                // such list.
                BLPokerTournamentRegistrationCandidatesList candidateList = args.Objects.Cast<BLPokerTournamentRegistrationCandidatesList>().First();
                // ToList gives the event and the returned result the same list instance.
                IReadOnlyList<BLPokerTournamentRegistrationCandidate> candidates = candidateList.Candidates.ToList();
                // Skipped when there are no subscribers, so Find also works without any handler
                // attached.
                if (OnFound != null)
                    OnFound(true, candidateList.TotalCount, candidates);
                return new FindObjects<BLPokerTournamentRegistrationCandidate>(candidates, candidateList.TotalCount);
            }

            if (OnFound != null)
                OnFound(false, 0, null);
            return new FindObjects<BLPokerTournamentRegistrationCandidate>();
        }
    }
}
