/*
 * Sends the participant calls to the server: add a participant, find candidates and set points.
 * Each method converts its arguments with TLConverter and returns a task from
 * SimplifiedServiceCall. The given result type tells the call how to decode the reply.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using HermesMethodId = Com.Torsatra.ServiceManager.CommManagers.MethodIdCM;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    internal class ContestParticipantRepository : BaseRepository
    {
        public ContestParticipantRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Packs contest, player and points into one args object, with the reply decoded as
        /// ContestParticipant.
        /// </summary>
        public Task<AsyncCallEventArgs> AddContestParticipant(BLBaseGUID contestId, BLBaseGUID playerId, decimal points)
        {
            var args = new TAddContestParticipantArgs
            {
                contestGuid = TLConverter.PrepareGuid(contestId),
                playerGuid = TLConverter.PrepareGuid(playerId),
                points = TLConverter.PrepareDecimal(points),
            };
            return SimplifiedServiceCall.AsyncCallTask(HermesMethodId.ADD_CONTEST_PARTICIPANT, server, new object[] {args}, typeof(ContestParticipant));
        }

        /// <summary>
        /// Sends the contest GUID and login as two separate arguments, with the reply decoded as
        /// ContestParticipantCandidates.
        /// </summary>
        public Task<AsyncCallEventArgs> FindContestParticipantCandidate(BLBaseGUID contestId, string playerLogin)
        {
            return SimplifiedServiceCall.AsyncCallTask(HermesMethodId.FIND_CONTEST_PARTICIPANT_CANDIDATE,
                server,
                new object[] {TLConverter.PrepareGuid(contestId), TLConverter.PrepareString(playerLogin),},
                typeof(AddContestParticipant.ContestParticipantCandidates));
        }

        /// <summary>
        /// Targets the participant's own GUID rather than the contest, with the reply decoded as
        /// ContestParticipant.
        /// </summary>
        public Task<AsyncCallEventArgs> SetContestParticipantPoints(BLBaseGUID participantId, decimal points)
        {
            var args = new TSetContestParticipantPointsArgs
            {
                participantGuid = TLConverter.PrepareGuid(participantId),
                points = TLConverter.PrepareDecimal(points),
            };
            return SimplifiedServiceCall.AsyncCallTask(HermesMethodId.SET_CONTEST_PARTICIPANT_POINTS, server, new object[] {args}, typeof(ContestParticipant));
        }
    }
}
