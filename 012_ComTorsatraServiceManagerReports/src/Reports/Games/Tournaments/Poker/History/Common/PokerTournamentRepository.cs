/*
 * Builds server-call descriptions for poker tournament operations against the server given to the
 * constructor. Most methods only return a MethodCallInfo that pairs a method id with its argument
 * array and the type expected back. The caller then runs that descriptor. RegisterTournamentPlayer
 * is different: it starts the asynchronous call itself and returns its task. Tournament statuses
 * are translated from the client enum to server identifiers before they are sent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class PokerTournamentRepository : BaseRepository
    {
        public PokerTournamentRepository(IServer server) : base(server)
        {
        }


        /// <summary>
        /// Each requested status is mapped to its server identifier through a converter built from
        /// the global status constants. The list is then packed into a GUID array, and the reply is
        /// read as BLTourneyCounts.
        /// </summary>
        public MethodCallInfo CountTournaments(
            IReadOnlyList<TournamentStatus> statuses)
        {
            IReadOnlyList<BLBaseGUID> selectedStatuses =  new TournamentStatusEnumConverter(Constants.TournamentStatuses).CreateIdsList(statuses);

            return new MethodCallInfo(
                MethodIdCM.COUNT_TOURNAMENTS_BY_STATUS,
                new object[]
                {
                    selectedStatuses.PrepareGuidArray()
                },
                typeof (BLTourneyCounts));
        }

        /// <summary>
        /// Takes no arguments but still passes an empty array, so the argument slot is never null.
        /// </summary>
        public MethodCallInfo ContinueAllTournaments()
        {
            return new MethodCallInfo(
                MethodIdCM.CONTINUE_ALL_TOURNAMENTS,
                new object[]{ },
                typeof (BLTourneyCounts));
        }

        /// <summary>
        /// The comment is sent as the only argument. The reply type is the same counts type that
        /// the counting method uses.
        /// </summary>
        public MethodCallInfo PauseAllTournaments(string comment)
        {
            return new MethodCallInfo(
                MethodIdCM.PAUSE_ALL_TOURNAMENTS,
                new object[]
                {
                    comment
                },
                typeof (BLTourneyCounts));
        }

        public MethodCallInfo GetPokerTournamentRegistrationInfo(BLBaseGUID tournamentId)
        {
            // The second argument is always sent as null.
            return new MethodCallInfo(MethodIdCM.GET_POKER_TOURNAMENT_REGISTRATION_INFO, new object[] {tournamentId, null}, typeof(BLPokerTournamentRegistrationInfo));
        }

        /// <summary>
        /// The request is packed into one transport object and sent at once on this.server. The
        /// reply may arrive as the caller-supplied type or as BLLogicError, so callers must check
        /// which one the task produced.
        /// </summary>
        public Task<AsyncCallEventArgs> RegisterTournamentPlayer(BLBaseGUID tournamentId, BLBaseGUID playerId, BLBaseGUID registrationType, decimal? ticketStartingStack, Type type)
        {
            var args = new RegisterTournamentPlayerArgs(playerId, registrationType, ticketStartingStack, tournamentId, null);
            var result = SimplifiedServiceCall.AsyncCallTask(MethodIdCM.REGISTER_TOURNAMENT_PLAYER, this.server, new object[] {args.CreateTransport()}, new[] { type, typeof(BLLogicError)});
            return result;
        }
    }
}
