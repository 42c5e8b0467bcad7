/*
 * Opens the tournament chat window from one params object built in the constructor. The two
 * selection variants set a nickname or a table name on that object before calling Call, so the
 * view model sees the selection when it is created. The same params object is kept for the life of
 * this instance. A later Call on the same instance therefore still carries any selection made
 * earlier.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class TournamentChatHistoryActionLogic
    {
        private readonly ChatHistoryTournamentParams chatHistoryParams;

        /// <summary>
        /// Takes the id, type, name and server from a tournament history and preselects no hand.
        /// </summary>
        public TournamentChatHistoryActionLogic(ITournamentHistory history)
            : this(history.TournamentGuid, history.TourneyType, null, history.Name, history.Server)
        {
        }

        public TournamentChatHistoryActionLogic(BLBaseGUID tournamentId, BLBaseGUID tourneyType, long? handNumber,
            string tournamentName, IServer server)
        {
            chatHistoryParams =
                new ChatHistoryTournamentParams(server, tournamentId, tourneyType, tournamentName)
                {
                    HandNumber = handNumber
                };
        }

        /// <summary>
        /// The nickname must be set before Call because the view model receives the params when it
        /// is constructed.
        /// </summary>
        public void CallWithSelectedNickname(string nickname)
        {
            chatHistoryParams.SelectedNickname = nickname;
            Call();
        }

        public void CallWithSelectedTableName(string tableName)
        {
            chatHistoryParams.SelectedTableName = tableName;
            Call();
        }

        public void Call()
        {
            var window =
                new ViewChatHistoryForTournamentWindow(new ViewChatHistoryForTournamentViewModel(chatHistoryParams));
            window.Show();
        }
    }
}
