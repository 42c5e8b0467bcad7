/*
 * Opens the chat dialog for chosen tournament tables and sends the message to exactly those
 * tables. Call records the tournament and table ids, fills the bean's table names and tournament
 * data, and shows the form, which later invokes Save.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    class SendChatMessageToTournamentTableActionLogic
    {
        private readonly SendChatMessageBean bean;
        private BLBaseGUID tournamentId;
        /// <summary>
        /// Kept here rather than in the bean, so Save always uses the selected tables whatever the
        /// form does.
        /// </summary>
        private List<BLBaseGUID> tableIds;

        private readonly ServerDictionaries serverDictionaries;
        private readonly TournamentRepository tournamentRepository;

        public SendChatMessageToTournamentTableActionLogic(IServer server)
        {
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            tournamentRepository = new TournamentRepository(server);
            bean = new SendChatMessageBean
            {
                Save = Save
            };
        }

        public void Call(ICollection<BLBasePokerTournamentTable> tables)
        {
            // The tournament id, type and caption come from the first table only. An empty
            // collection makes First throw.
            var sampleTable = tables.First();

            tournamentId = sampleTable.TournamentId;

            tableIds = tables.Select(table => new BLBaseGUID(table.Guid)).ToList();
            bean.TableNames = tables.Select(table => table.TableName).ToList();

            var gameDict = serverDictionaries.GetDictionary("DYID_TOURNEY_TYPE");
            bean.TournamentType = gameDict[sampleTable.TourneyType].ToLower();
            // No FindTablesService is set, so the form hides its table picker.
            bean.TournamentName = sampleTable.Caption;

            new SendChatMessageForm(bean).Show();
        }

        private void Save()
        {
            var args = new BLSendMessageToChatOfTournamentArgs(tournamentId, tableIds, bean.Message);

            tournamentRepository.SendMessageToChat(args);
        }
    }
}
