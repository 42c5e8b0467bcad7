/*
 * Holds the chat text as one string, ChatMessages, which is stored through the base class's
 * SetPropertyValue helper.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using Com.Torsatra.ServiceManager.UIComponents.WPF;

    /// <summary>
    /// View model for chat history.
    /// </summary>
    internal class ChatHistoryViewModel : BaseViewModel
    {
        private string chatMessages;

        public string ChatMessages
        {
            get => this.chatMessages;
            set => this.SetPropertyValue(ref this.chatMessages, value);
        }
    }
}
