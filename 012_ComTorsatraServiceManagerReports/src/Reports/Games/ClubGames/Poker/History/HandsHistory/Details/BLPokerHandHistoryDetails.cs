/*
 * Wraps a hand or match history transport record for display. It exposes two tables built through
 * BLTable, a text block passed through StringUtils.ReplaceEndsOfLines, and chat history. The
 * public constructor takes match history and never sets ChatHistory. The protected constructor
 * takes hand history and builds ChatHistory only when the transport carries one.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Details
{
    internal class BLPokerHandHistoryDetails
    {
        public BLPokerHandHistoryDetails(TMatchHistoryDetails transport, IServer server)
        {
            Details = GetTable(transport.detailedInfo, server);
            DetailsText = StringUtils.ReplaceEndsOfLines(transport.lastHandHistory);
            Summary = GetTable(transport.summary, server);
        }

        protected BLPokerHandHistoryDetails(THandHistoryDetails transport, IServer server)
        {
            Details = GetTable(transport.details, server);
            DetailsText = StringUtils.ReplaceEndsOfLines(transport.detailsText);
            Summary = GetTable(transport.summary, server);

            if (transport.chatHistory != null)
            {
                ChatHistory = new BLGameChatHistory(transport.chatHistory, server);
            }
        }

        public BLTable Details { get; }
        public string DetailsText { get; }
        public BLTable Summary { get; }
        public BLGameChatHistory ChatHistory { get; }

        /// <summary>
        /// A null transport table gives a null property, so Details and Summary can be null and
        /// callers must check them before use.
        /// </summary>
        private static BLTable GetTable(TTable transport, IServer server) => transport == null ? null : new BLTable(transport, server);
    }
}
