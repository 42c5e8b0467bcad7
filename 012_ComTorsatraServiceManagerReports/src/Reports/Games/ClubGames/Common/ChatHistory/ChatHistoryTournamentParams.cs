/*
 * Bundles what the tournament chat window needs: a chat service for the server, the tournament id
 * and name, and a display name for the tournament type. It also holds three settable selections:
 * hand number, nickname and table name. The type name is resolved once, in the constructor, from
 * the session's cached constants. TournamentChatHistoryActionLogic sets the selections afterwards
 * and then opens the window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ChatHistoryTournamentParams
    {
        public ChatHistoryTournamentParams(IServer server, BLBaseGUID tournamentId, BLBaseGUID tourneyType, string tournamentName)
        {
            ChatHistoryService = new ChatHistoryService(server);
            TournamentId = tournamentId;
            TournamentTypeName = GetTournamentTypeName(tourneyType, server);
            TournamentName = tournamentName;
        }

        public ChatHistoryService ChatHistoryService { get; }

        public BLBaseGUID TournamentId { get; }

        public string TournamentName { get; }

        public string TournamentTypeName { get; }

        /// <summary>
        /// Null means no hand is preselected. Only the hand-level tournament action supplies a
        /// value.
        /// </summary>
        public long? HandNumber { get; set; }

        public string SelectedNickname { get; set; }

        public string SelectedTableName { get; set; }

        /// <summary>
        /// Returns "tournament" when the cached constants have no tourney types or the type matches
        /// neither SitAndGo nor Windfall. SitAndGo is checked first, so it wins if both would
        /// match.
        /// </summary>
        private static string GetTournamentTypeName(BLBaseGUID tournamentType, IServer server)
        {
            var tournamentTypes = SessionDataCache.Instance[server].Constants.TourneyTypes;
            var defaultTournamentTypeName = "tournament";

            if (tournamentTypes == null) return defaultTournamentTypeName;

            if (tournamentType.Equals(tournamentTypes.SitAndGo)) return "sit'n'go";

            if (tournamentType.Equals(tournamentTypes.Windfall)) return "windfall";

            return defaultTournamentTypeName;
        }
    }
}
