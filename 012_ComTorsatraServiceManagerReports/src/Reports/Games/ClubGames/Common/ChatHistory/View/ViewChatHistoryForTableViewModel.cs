/*
 * Loads one table's chat for a date range into a ChatHistoryTableViewModel and, when a hand number
 * was given, picks out that hand's message. ApplyCommand clears the shown text and calls Load
 * again with the filter's current range. IsNoMessages becomes true when the call fails or the
 * table has no messages.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using BizLogic;
    using CommManagers;
    using DevExpress.Mvvm;
    using Helpers;
    using UIComponents.UserGUI.Date.Range;
    using UIComponents.WPF;

    /// <summary>
    /// View model for chat history for one table.
    /// </summary>
    internal class ViewChatHistoryForTableViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
    {
        private ChatHistoryTableViewModel chatHistoryMessage;
        private readonly ChatHistoryService service;
        private readonly BLBaseGUID tableId;

        private readonly long? handNumber;
        private string tableName;
        private bool isNoMessages;

        public ViewChatHistoryForTableViewModel(ChatHistoryService service, string tableName, BLBaseGUID tableId, long? handNumber)
        {
            this.service = service;
            this.tableId = tableId;
            this.handNumber = handNumber;
            this.DateTimeRangeViewModel = CreateDateFilter();
            this.ApplyCommand = new AsyncCommand(this.Apply);
            this.TableName = tableName;
            this.IsNoMessages = false;
            // TableName is assigned first because the table view model is created from it.
            this.ChatHistoryMessage = new ChatHistoryTableViewModel(this.TableName);
        }

        public DateTimeRangeViewModel DateTimeRangeViewModel { get; }

        public ICommand ApplyCommand { get; }

        public async Task Load()
        {
            CallResult<BLGameChatHistory> messages = await this.service.GetTableChatHistory(this.tableId, this.DateTimeRangeViewModel.DateTimeRange);
            if (messages.IsLoaded)
            {
                BLGameChatHistory chatHistory = messages.Value;
                this.ChatHistoryMessage.SetMessages(chatHistory.Messages);
                // The first message whose HandNumber matches wins. For example, with hand number
                // 42 and messages for hands 41, 42 and 42, the text of the first hand-42 message
                // is used. With no match, the value becomes null.
                if (chatHistory.Messages.Any() && this.handNumber.HasValue)
                {
                    this.ChatHistoryMessage.MessageWithHandNumber = chatHistory.Messages.FirstOrDefault(hand => hand.HandNumber == this.handNumber)?.Text;
                }

                this.IsNoMessages = chatHistory.Messages.Count == 0;
            }
            else
            {
                this.IsNoMessages = true;
            }
        }

        private Task Apply()
        {
            // Clearing first means a failed load leaves an empty view instead of the old messages,
            // because Load only writes on success.
            this.ChatHistoryMessage.ChatMessages = string.Empty;
            return this.Load();
        }

        private static DateTimeRangeViewModel CreateDateFilter()
        {
            DateTimeRangeViewModel filter = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
            // Unlike the player view, neither bound is marked required here, and the start range
            // comes from CreateDefaultRange.
            filter.SetDateTimeRange(BLDateTimeRange.CreateDefaultRange());
            return filter;
        }

        public string TableName
        {
            get => this.tableName;
            private set => this.SetPropertyValue(ref this.tableName, value);
        }

        public ChatHistoryTableViewModel ChatHistoryMessage
        {
            get => this.chatHistoryMessage;
            private set => this.SetPropertyValue(ref this.chatHistoryMessage, value);
        }

        public bool IsNoMessages
        {
            get => this.isNoMessages;
            private set => this.SetPropertyValue(ref this.isNoMessages, value);
        }
    }
}
