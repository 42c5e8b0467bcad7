/*
 * Runs hand-number searches against one server. Each of the three searches sends a different
 * server method id with its arguments and asks for the reply to be decoded as
 * HistoryHandTransportConverter objects. CreateHandsList then turns the reply into a list of
 * hands. Which search runs is the caller's choice, and FindHandViewModel makes it according to the
 * id it holds.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
    class FindHandRepository : BaseRepository
    {
        public FindHandRepository(IServer server) : base(server)
        {
        }

        public async Task<ListCallResult<HistoryHand>> SearchAnywere(long handNumber)
        {
            var result =
                await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SEARCH_HANDS_BY_NUMBER, server, new object[] { handNumber },
                    new[] { typeof(HistoryHandTransportConverter) });
            return CreateHandsList(result);
        }

        /// <summary>
        /// The arguments are sent in this order, the scope id first and then the hand number, and
        /// the tournament search follows the same layout.
        /// </summary>
        public async Task<ListCallResult<HistoryHand>> SearchForPlayer(BLBaseGUID playerId, long handNumber)
        {
            var result =
                await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SEARCH_PLAYER_HANDS_BY_NUMBER, server, new object[] { playerId, handNumber },
                    new[] { typeof(HistoryHandTransportConverter) });
            return CreateHandsList(result);
        }

        public async Task<ListCallResult<HistoryHand>> SearchInTournament(BLBaseGUID tournamentId, long handNumber)
        {
            var result =
                await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SEARCH_TOURNAMENT_HANDS_BY_NUMBER, server,
                    new object[] {tournamentId, handNumber },
                    new[] { typeof(HistoryHandTransportConverter) });
            return CreateHandsList(result);
        }

        /// <summary>
        /// A call that did not load yields the shared EmptyList instead of an exception, so callers
        /// must test IsLoaded. A loaded reply keeps the server's order and unwraps each converter
        /// to its HistoryHand, and Cast throws if any returned object is of another type.
        /// </summary>
        static ListCallResult<HistoryHand> CreateHandsList(AsyncCallEventArgs result)
        {
            return result.IsLoaded
                ? new ListCallResult<HistoryHand>(result.Objects.Cast<HistoryHandTransportConverter>()
                    .Select(converter => converter.HistoryHand)
                    .ToList())
                : ListCallResult<HistoryHand>.EmptyList;
        }
    }
}
