/*
 * Opens the table chat window. The constructor stores the table id, an optional hand number and
 * the table name together with a new chat service. Call builds a view model from these and shows a
 * new window, so each Call opens a separate window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class TableChatHistoryActionLogic
    {
        private readonly ChatHistoryService service;
        private readonly BLBaseGUID tableId;
        private readonly string tableName;
        private readonly long? handNumber;

        /// <summary>
        /// Table-level entry point: it passes a null hand number, so no hand is preselected.
        /// </summary>
        public TableChatHistoryActionLogic(BLBaseGUID tableId, string tableName, IServer server)
            : this(tableId, null, tableName, server)
        {
        }

        public TableChatHistoryActionLogic(BLBaseGUID tableId, long? handNumber, string tableName, IServer server)
        {
            service = new ChatHistoryService(server);
            this.tableId = tableId;
            this.tableName = tableName;
            this.handNumber = handNumber;
        }

        public void Call()
        {
            var window =
                new ViewChatHistoryForTableWindow(new ViewChatHistoryForTableViewModel(service, tableName, tableId,
                    handNumber));
            window.Show();
        }
    }
}
