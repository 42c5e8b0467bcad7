namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament registration candidates list
    /// </summary>
    public class TPokerTournamentRegistrationCandidatesList : TBaseTransportObject
    {
        /// <summary>
        ///    Candidates
        /// </summary>
        public TPokerTournamentRegistrationCandidate[] candidates;
        /// <summary>
        ///    totalCount
        /// </summary>
        public int totalCount;
    }
}
