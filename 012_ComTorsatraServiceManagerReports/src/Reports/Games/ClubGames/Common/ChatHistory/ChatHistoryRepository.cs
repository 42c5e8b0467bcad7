/*
 * Wraps three remote chat-history calls. Each call passes a method identifier, the server
 * connection and its arguments to SimplifiedServiceCall.AsyncCallTask, and names the type that the
 * reply objects should be read as. ChatHistoryService awaits these tasks and checks IsLoaded and
 * Objects on the results.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ChatHistoryRepository : BaseRepository
    {
        public ChatHistoryRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// PrepareDateRange(true) is applied here, so callers pass the range unprepared. The table
        /// id and the range go out together in one argument array, in that order.
        /// </summary>
        public Task<AsyncCallEventArgs> GetTableChatHistory(BLBaseGUID tableId, BLDateTimeRange dateRange)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_GAME_TABLE_CHAT_HISTORY, server,
                new object[] { tableId, dateRange.PrepareDateRange(true) }, typeof(BLGameChatHistory));
        }

        /// <summary>
        /// Tournament chat is requested by id alone, with no date range. The reply is read as room
        /// histories rather than game histories.
        /// </summary>
        public Task<AsyncCallEventArgs> GetTournamentChatHistory(BLBaseGUID tournamentId)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_TOURNAMENT_CHAT_HISTORY, server,
                tournamentId, typeof(BLRoomChatHistory));
        }

        /// <summary>
        /// The filter is sent as it is. ChatHistoryService has already put a prepared date range
        /// and the player guid into it.
        /// </summary>
        public Task<AsyncCallEventArgs> GetPlayerChatHistory(TPlayerChatHistoryFilter playerChatHistoryFilter)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_CHAT_HISTORY, server,
                playerChatHistoryFilter, typeof(BLGameChatHistory));
        }
    }
}
