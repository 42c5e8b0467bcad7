/*
 * Turns the repository's raw call results into typed results for the chat windows. Each method
 * awaits one repository call, checks IsLoaded and the object count, and then casts the objects to
 * the expected history type. The three methods treat an empty reply differently. Table history
 * gives Empty, and tournament history gives a result wrapping null when the reply loaded but is
 * empty. Player history gives EmptyList. Each service creates its own repository from the server
 * it is given.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Threading.Tasks;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ChatHistoryService
    {
        private readonly ChatHistoryRepository repository;

        public ChatHistoryService(IServer server)
        {
            repository = new ChatHistoryRepository(server);
        }

        /// <summary>
        /// Only the first returned object is used. A failed load and a loaded reply with no objects
        /// both give CallResult.Empty, so callers cannot tell them apart.
        /// </summary>
        public async Task<CallResult<BLGameChatHistory>> GetTableChatHistory(BLBaseGUID tableId, BLDateTimeRange dateRange)
        {
            var c = await repository.GetTableChatHistory(tableId, dateRange);

            return c.IsLoaded && c.Objects.Count > 0
                ? new CallResult<BLGameChatHistory>(c.Objects.Cast<BLGameChatHistory>().First())
                : CallResult<BLGameChatHistory>.Empty;
        }

        /// <summary>
        /// Unlike the table query, a loaded reply with no objects gives a result wrapping null.
        /// Only a failed load gives Empty.
        /// </summary>
        public async Task<CallResult<BLRoomChatHistory>> GetTournamentChatHistory(BLBaseGUID tournamentId)
        {
            var c = await repository.GetTournamentChatHistory(tournamentId);

            return !c.IsLoaded
                ? CallResult<BLRoomChatHistory>.Empty
                : new CallResult<BLRoomChatHistory>(c.Objects.Count > 0
                    ? c.Objects.Cast<BLRoomChatHistory>().First()
                    : null);
        }

        /// <summary>
        /// The date range is prepared here because the repository forwards the filter without
        /// preparing anything for this call.
        /// </summary>
        public async Task<ListCallResult<BLGameChatHistory>> GetPlayerChatHistory(BLDateTimeRange dateRange,
            BLGUID playerId)
        {
            // The player id is stored through GetGuid rather than as the BLGUID object itself.
            var playerChatHistoryFilter = new TPlayerChatHistoryFilter
            {
                dateRange = dateRange.PrepareDateRange(true),
                playerId = playerId.GetGuid()
            };
            var c = await repository.GetPlayerChatHistory(playerChatHistoryFilter);

            if (c.IsLoaded && c.Objects.Count > 0)
            {
                // Every returned object is kept, in reply order, and each is cast to a game chat
                // history.
                return new ListCallResult<BLGameChatHistory>(c.Objects.Cast<BLGameChatHistory>().ToList());
            }

            return ListCallResult<BLGameChatHistory>.EmptyList;
        }
    }
}
