/*
 * Converts a transport list of registration candidates into a collection of
 * BLPokerTournamentRegistrationCandidate objects and keeps the server's total count alongside
 * them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    class BLPokerTournamentRegistrationCandidatesList
    {
        private readonly Collection<BLPokerTournamentRegistrationCandidate> candidates;
        private readonly int totalCount;

        public BLPokerTournamentRegistrationCandidatesList(TPokerTournamentRegistrationCandidatesList transport, IServer server)
        {
            candidates = new Collection<BLPokerTournamentRegistrationCandidate>();
            // transport.candidates must not be null, or the foreach throws NullReferenceException.
            // Each candidate receives the same server for its constant lookups.
            foreach (TPokerTournamentRegistrationCandidate transportCandidate in transport.candidates)
            {
                candidates.Add(new BLPokerTournamentRegistrationCandidate(transportCandidate, server));
            }
            // The total is taken from the transport rather than counted, so it need not equal
            // Candidates.Count.
            totalCount = transport.totalCount;
        }

        public Collection<BLPokerTournamentRegistrationCandidate> Candidates
        {
            get { return candidates; }
        }

        public int TotalCount
        {
            get { return totalCount; }
        }
    }
}
