/*
 * Loads a tournament's chat once, grouped by table, and lets the user pick a table and filter
 * tables by sender nickname. Load fetches the history. SetChatHistory sorts it by table name,
 * builds one table view model per game plus an All entry when there are several, picks the
 * starting table and applies the nickname from the parameters. Changing Nickname rebuilds
 * FilteredTables from the tables with a matching sender. The field tables keeps the full list, so
 * each filter starts from it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using BizLogic;
    using CommManagers;
    using UIComponents.WPF;

    /// <summary>
    /// Viwe model for chat history for tournament with one or more tables.
    /// </summary>
    internal class ViewChatHistoryForTournamentViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
    {
        private readonly ChatHistoryTournamentParams chatHistoryParams;
        private readonly long? handNumber;
        private string tournamentName;
        private ObservableCollection<ChatHistoryTableViewModel> tables;
        private ObservableCollection<ChatHistoryTableViewModel> filteredTables;
        private ChatHistoryTableViewModel selectedTable;

        private ICollection<BLGameChatHistory> tournamentChatHistory;
        private string nickname;
        private bool isNotFoundNickname;
        private bool isNoMessages;
        private bool isEnabledNickname;
        private string caption;

        public ViewChatHistoryForTournamentViewModel(ChatHistoryTournamentParams chatHistoryParams)
        {
            this.chatHistoryParams = chatHistoryParams;
            this.handNumber = chatHistoryParams.HandNumber;
            this.TournamentName = chatHistoryParams.TournamentName;
            this.IsNotFoundNickname = false;
            this.IsNoMessages = false;
            this.IsEnabledNickname = true;
            // For example, type name "Sit" and tournament "Daily" give the caption "Sit Daily".
            this.Caption = chatHistoryParams.TournamentTypeName + " " + this.TournamentName;
        }

        public async Task Load()
        {
            ChatHistoryService chatHistoryService = this.chatHistoryParams.ChatHistoryService;
            BLBaseGUID tournamentId = this.chatHistoryParams.TournamentId;
            CallResult<BLRoomChatHistory> tournament = await chatHistoryService.GetTournamentChatHistory(tournamentId);
            if (tournament.IsLoaded)
            {
                this.SetChatHistory(tournament.Value);
            }
            else
            {
                this.IsNoMessages = true;
                // With no history loaded, nickname filtering is turned off because there is
                // nothing to filter.
                this.IsEnabledNickname = false;
                return;
            }
        }

        public string TournamentName
        {
            get => this.tournamentName;
            set => this.SetPropertyValue(ref this.tournamentName, value);
        }

        public string Caption
        {
            get => this.caption;
            set => this.SetPropertyValue(ref this.caption, value);
        }

        public ObservableCollection<ChatHistoryTableViewModel> FilteredTables
        {
            get => this.filteredTables;
            set => this.SetPropertyValue(ref this.filteredTables, value);
        }

        public ChatHistoryTableViewModel SelectedTable
        {
            get => this.selectedTable;
            set => this.SetPropertyValue(ref this.selectedTable, value);
        }

        public string Nickname
        {
            get => this.nickname;
            set
            {
                if (this.SetPropertyValue(ref this.nickname, value))
                {
                    this.NicknameChanged();
                }
            }
        }

        public bool IsNoMessages
        {
            get => this.isNoMessages;
            set => this.SetPropertyValue(ref this.isNoMessages, value);
        }

        public bool IsEnabledNickname
        {
            get => this.isEnabledNickname;
            set => this.SetPropertyValue(ref this.isEnabledNickname, value);
        }

        public bool IsNotFoundNickname
        {
            get => this.isNotFoundNickname;
            set => this.SetPropertyValue(ref this.isNotFoundNickname, value);
        }

        private void SetChatHistory(BLRoomChatHistory roomChatHistory)
        {
            // A null room history is treated as an empty list, so the later steps do not have to
            // check for null.
            this.tournamentChatHistory = roomChatHistory != null ? roomChatHistory.GamesChatHistory.OrderBy(table => table.Name).ToList() : new List<BLGameChatHistory>();

            this.tables = this.GetTables();
            this.FilteredTables = this.tables;
            // The table named in the parameters is preferred. If there is none, the first table in
            // name order is used, or null when there are no tables.
            this.SelectedTable = this.SelectTableByName(this.chatHistoryParams.SelectedTableName) ?? this.FilteredTables.FirstOrDefault();
            if (this.SelectedTable != null && this.handNumber.HasValue)
            {
                // Searches every table in name order and takes the first message with the hand
                // number, even one from another table, then stores its text on the selected table.
                string handMessage = this.tournamentChatHistory.Select(messages => messages.Messages.FirstOrDefault(hand => hand.HandNumber == this.handNumber)).FirstOrDefault(found => found != null)?.Text;
                this.SelectedTable.MessageWithHandNumber = handMessage;
            }

            // Only the selected table's text decides IsNoMessages, and the nickname box is enabled
            // only when that table shows something.
            this.IsNoMessages = this.SelectedTable == null || string.IsNullOrEmpty(this.SelectedTable.ChatMessages);
            this.IsEnabledNickname = !this.IsNoMessages;
            if (this.IsEnabledNickname)
            {
                // Setting Nickname runs NicknameChanged whenever the value changes, so the initial
                // filter is applied here.
                this.Nickname = this.chatHistoryParams.SelectedNickname;
            }
        }

        private ObservableCollection<ChatHistoryTableViewModel> GetTables()
        {
            var fromTournamentChatHistory = this.tournamentChatHistory.Select(chat => new ChatHistoryTableViewModel(chat.Messages, chat.Name)).ToList();
            
            // The All entry is added only when there are two or more tables. Sorting by name
            // places it among the tables; for example, "Table 1" and "Table 2" become "All",
            // "Table 1", "Table 2".
            if (this.tournamentChatHistory.Count > 1)
            {
                fromTournamentChatHistory.Add(this.AddTableForAllMessages());
            }

            return new ObservableCollection<ChatHistoryTableViewModel>(fromTournamentChatHistory.OrderBy(table => table.TableName));
        }

        private ObservableCollection<ChatHistoryTableViewModel> FilterTables(ICollection<BLGameChatHistory> tablesChatHistory)
        {
            // Keeps the entries from the full list whose name matches a table in the filtered
            // history. Any All entry is then built fresh from the whole tournament history, not
            // from the filtered tables.
            var filteredTables = this.tables.Where(table => tablesChatHistory.Any(tableChat => tableChat.Name == table.TableName)).ToList();
            if (this.tournamentChatHistory.Count > 1)
            {
                filteredTables.Add(this.AddTableForAllMessages());
            }

            return new ObservableCollection<ChatHistoryTableViewModel>(filteredTables.OrderBy(table => table.TableName));
        }

        private ChatHistoryTableViewModel AddTableForAllMessages()
        {
            // Merges every table's messages into one list ordered by Date and names it "All".
            return new ChatHistoryTableViewModel(this.tournamentChatHistory.SelectMany(message => message.Messages).OrderBy(message => message.Date).ToList(), "All");
        }

        private void NicknameChanged()
        {
            ICollection<BLGameChatHistory> currentChatHistory = new List<BLGameChatHistory>();
            foreach (BLGameChatHistory chat in this.tournamentChatHistory)
            {
                // An empty nickname keeps each table, which restores the full list.
                if (this.nickname.Length == 0 || chat.ContainsSender(this.Nickname))
                {
                    currentChatHistory.Add(chat);
                }
            }

            if (currentChatHistory.Count == 0)
            {
                // When no table matches, the list is set to null and SelectedTable is left
                // unchanged.
                this.FilteredTables = null;
                this.IsNotFoundNickname = true;
            }
            else
            {
                // The current table is found before FilteredTables is replaced. SelectTableByName
                // then returns the matching entry from the new list.
                BLGameChatHistory selectedTable = currentChatHistory.FirstOrDefault(table => table.Name == this.SelectedTable?.TableName);
                this.FilteredTables = this.FilterTables(currentChatHistory);
                this.IsNotFoundNickname = false;
                // The current table is looked up in the filtered history, so if the filter removed it,
                // the first filtered table is selected instead.
                this.SelectedTable = selectedTable != null ? this.SelectTableByName(selectedTable.Name) : this.FilteredTables.FirstOrDefault();
            }
        }

        private ChatHistoryTableViewModel SelectTableByName(string tableName)
        {
            // Uses an exact, case-sensitive comparison and returns null when no entry matches.
            return this.FilteredTables.FirstOrDefault(table => table.TableName.Equals(tableName));
        }
    }
}
