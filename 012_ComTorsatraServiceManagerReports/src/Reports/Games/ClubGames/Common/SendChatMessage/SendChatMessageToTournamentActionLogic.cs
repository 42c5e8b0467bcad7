/*
 * Opens the chat dialog for a whole tournament and sends the result through TournamentRepository.
 * Call fills the bean and shows the form, and the form later runs Save through the bean's
 * delegate.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    class SendChatMessageToTournamentActionLogic
    {
        private readonly IServer server;
        private readonly SendChatMessageBean bean;
        /// <summary>
        /// Set by Call and read by Save. Save runs after Call has returned, because the form is
        /// shown without blocking.
        /// </summary>
        private BLBaseGUID tournamentId;

        private readonly ServerDictionaries serverDictionaries;
        private readonly TournamentRepository tournamentRepository;

        public SendChatMessageToTournamentActionLogic(IServer server)
        {
            this.server = server;
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            tournamentRepository = new TournamentRepository(server);
            bean = new SendChatMessageBean
            {
                Save = Save
            };
        }

        public void Call(ITournamentHistory tournament)
        {
            tournamentId = tournament.Guid;

            var gameDict = serverDictionaries.GetDictionary("DYID_TOURNEY_TYPE");
            // The tourney type code is looked up in the DYID_TOURNEY_TYPE dictionary and
            // lower-cased for the dialog heading.
            bean.TournamentType = gameDict[tournament.TourneyType].ToLower();
            bean.TournamentName = tournament.Name;
            // Supplying this service makes the form show its table picker.
            bean.FindTablesService = new FindTablesService(tournament.Guid, server);

            new SendChatMessageForm(bean).Show();
        }

        private void Save()
        {
            // The form fills TableIds only when specific tables were ticked.
            var args = new BLSendMessageToChatOfTournamentArgs(tournamentId, bean.TableIds, bean.Message);

            tournamentRepository.SendMessageToChat(args);
        }
    }
}
