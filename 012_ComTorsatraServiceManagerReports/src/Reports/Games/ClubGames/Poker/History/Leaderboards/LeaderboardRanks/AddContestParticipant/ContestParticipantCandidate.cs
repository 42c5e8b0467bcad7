/*
 * Holds a player who can be added to a contest, together with the points to assign. A second class
 * holds the list of such candidates decoded from the server's transport list.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    /// <summary>
    /// An immutable value built either from server data or from an existing participant row when
    /// editing.
    /// </summary>
    internal class ContestParticipantCandidate
    {
        public ContestParticipantCandidate(
            BLBaseGUID participantId,
            decimal points,
            BLUser user)
        {
            ParticipantId = participantId;
            Points = points;
            User = user;
        }

        public BLBaseGUID ParticipantId { get; private set; }
        public decimal Points { get; private set; }
        public BLUser User { get; private set; }
    }

    /// <summary>
    /// The server's answer to a candidate search: the converted candidates plus the total count.
    /// </summary>
    internal class ContestParticipantCandidates
    {
        /// <summary>
        /// Converts every transport candidate into its GUID, decimal points and user. ToList then
        /// AsReadOnly runs the conversion once and returns a list that callers cannot change.
        /// </summary>
        protected ContestParticipantCandidates(TContestParticipantCandidatesList transport, IServer server)
        {
            Candidates = transport.candidates
                .Select(candidate => new ContestParticipantCandidate(
                    candidate.participantGuid.GetBaseGUID(),
                    candidate.points.GetDecimal(),
                    TLConverter.GetUser(candidate.user, server)))
                .ToList()
                .AsReadOnly();
            // Copied as the server sends it. It is not computed from Candidates, so the two values
            // can differ.
            TotalCount = transport.totalCount;
        }

        public IReadOnlyList<ContestParticipantCandidate> Candidates { get; private set; }
        public int TotalCount { get; private set; }
    }
}
