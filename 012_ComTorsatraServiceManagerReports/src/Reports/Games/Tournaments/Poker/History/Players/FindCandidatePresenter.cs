/*
 * Presenter for a single-object search that vets the result before the base class shows it. When a
 * load returns exactly one candidate who may not register, it switches to the Error state and
 * shows a limit message instead of the normal result. Results that arrive after the presenter has
 * left the Finding state are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class FindCandidatePresenter : FindSingleObjectPresenter<BLPokerTournamentRegistrationCandidate>
    {
        public FindCandidatePresenter(IFindSingleObjectView<BLPokerTournamentRegistrationCandidate> view,
                                      IFindSingleObjectService<BLPokerTournamentRegistrationCandidate> service)
            : base(view, service)
        {
        }

        protected override void OnFound(bool isLoaded, int total, IReadOnlyList<BLPokerTournamentRegistrationCandidate> candidates)
        {
            // A result that arrives once the state is no longer Finding returns here and never
            // reaches the base handler.
            if (State != States.Finding)
                return;
            // When a limit message was shown, the state is already Error, so the base display is
            // skipped.
            if (ShowRegistrationLimits(isLoaded, candidates))
                return;

            base.OnFound(isLoaded, total, candidates);
        }

        private bool ShowRegistrationLimits(bool isLoaded, IReadOnlyList<BLPokerTournamentRegistrationCandidate> candidates)
        {
            string errorText = null;
            // Limits are checked only for a loaded search that matched exactly one candidate. With
            // zero or several matches, errorText stays null and the base handler runs. The
            // short-circuit also keeps Count from being read when a failed load passes null
            // candidates.
            if (isLoaded && candidates.Count == 1)
            {
                BLPokerTournamentRegistrationCandidate candidate = candidates.First();
                int reRegisteredTimes = candidate.CurrentEntries;
                int registerLimit = candidate.MaxEntries;

                // Order matters: StillPlaying wins over ReRegistrationIsOver, which wins over
                // RegisteredInSingleTour. For example, CurrentEntries 2, MaxEntries 3 and
                // StillPlaying give "Player is still playing 2 of 3 entries".
                if (candidate.StillPlaying)
                    errorText = String.Format("Player is still playing {0} of {1} entries", reRegisteredTimes, registerLimit);
                else if (candidate.ReRegistrationIsOver)
                    errorText = String.Format("Player already registered {0} of {1} entries", reRegisteredTimes, registerLimit);
                else if (candidate.RegisteredInSingleTour)
                    errorText = String.Format("Player already registered");
            }

            if (errorText != null)
            {
                // State changes before the message is shown, so any further OnFound call fails the
                // Finding check at the top.
                State = States.Error;
                view.ShowError(errorText);
                return true;
            }

            return false;
        }
    }
}
