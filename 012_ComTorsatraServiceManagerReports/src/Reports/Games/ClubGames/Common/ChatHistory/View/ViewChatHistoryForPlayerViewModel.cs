/*
 * Loads one player's chat messages for a chosen date range into a ChatHistoryPlayerViewModel. The
 * date filter defaults to the current and previous month, with both bounds required. ApplyCommand
 * clears the shown text and reruns Load for the range now set in the filter. IsNoMessages is true
 * when the call fails or returns no messages.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using System.Threading.Tasks;
    using System.Windows.Input;
    using BizLogic;
    using BizLogic.DateRange;
    using CommManagers;
    using DevExpress.Mvvm;
    using Helpers;
    using UIComponents.UserGUI.Date.Range;
    using UIComponents.WPF;

    internal class ViewChatHistoryForPlayerViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
    {
        private string playerLogin;
        private ChatHistoryPlayerViewModel chatHistoryViewModel;
        private readonly ChatHistoryService service;
        private readonly BLGUID playerId;
        private bool isNoMessages;

        public ViewChatHistoryForPlayerViewModel(ChatHistoryService service, string playerAccount, BLGUID playerId)
        {
            this.service = service;
            this.playerId = playerId;
            this.DateTimeRangeViewModel = CreateDateFilter();
            this.ApplyCommand = new AsyncCommand(this.Apply);
            this.ChatHistoryMessage = new ChatHistoryPlayerViewModel();
            this.PlayerLogin = playerAccount;
            this.IsNoMessages = false;
        }

        public async Task Load()
        {
            BLDateTimeRange dateTimeRange = this.DateTimeRangeViewModel.DateTimeRange;

            // The range is read at call time, so each Load uses whatever the user last set in the
            // date filter.
            ListCallResult<BLGameChatHistory> chatHistory = await this.service.GetPlayerChatHistory(dateTimeRange, this.playerId);
            if (chatHistory.IsLoaded)
            {
                var messages = chatHistory.Value;
                this.ChatHistoryMessage.SetMessages(messages);
                // A null list counts as no messages, just like an empty one.
                this.IsNoMessages = messages == null || messages.Count == 0;
            }
            else
            {
                this.IsNoMessages = true;
            }
        }

        public DateTimeRangeViewModel DateTimeRangeViewModel { get; }

        public ICommand ApplyCommand { get; }

        public string PlayerLogin
        {
            get => this.playerLogin;
            private set => this.SetPropertyValue(ref this.playerLogin, value);
        }

        public ChatHistoryPlayerViewModel ChatHistoryMessage
        {
            get => this.chatHistoryViewModel;
            private set => this.SetPropertyValue(ref this.chatHistoryViewModel, value);
        }

        public bool IsNoMessages
        {
            get => this.isNoMessages;
            private set => this.SetPropertyValue(ref this.isNoMessages, value);
        }

        private Task Apply()
        {
            // Clearing first means a failed load leaves an empty view rather than the previous
            // range's messages, because Load changes the text only on success.
            this.ChatHistoryMessage.ChatMessages = string.Empty;
            return this.Load();
        }

        private static DateTimeRangeViewModel CreateDateFilter()
        {
            DateTimeRangeViewModel filter = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
            filter.FromViewModel.SetRequired(true);
            filter.ToViewModel.SetRequired(true);

            // Both bounds were just made required, so the To bound's Required flag passed here is
            // true.
            BLDateTimeRange defaultDefault = new BLDateTimeRange(RollingPeriodType.CurrentAndPreviousMonth, filter.ToViewModel.Required);
            filter.SetDateTimeRange(defaultDefault);
            return filter;
        }
    }
}
