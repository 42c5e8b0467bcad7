/*
 * Holds one table's name and its chat, formatted as HTML for display. Messages are joined into one
 * string in list order and stored in ChatMessages. TableName and MessageWithHandNumber raise
 * change notifications through SetPropertyValue. Each message is styled by its role, and message
 * text and sender names are HTML-encoded before any tags are added.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    internal class ChatHistoryTableViewModel : ChatHistoryViewModel
    {
        private string tableName;
        private string messageWithHandNumber;

        public ChatHistoryTableViewModel(string tableName)
        {
            TableName = tableName;
        }

        /// <summary>
        /// Formats the given messages right away, after the other constructor has set the name.
        /// </summary>
        public ChatHistoryTableViewModel(IReadOnlyList<BLChatMessage> messages, string tableName) : this(tableName)
        {
            SetMessages(messages);
        }

        public string TableName
        {
            get => tableName;
            set => SetPropertyValue(ref tableName, value, nameof(TableName));
        }

        public string MessageWithHandNumber
        {
            get => messageWithHandNumber;
            set => SetPropertyValue(ref messageWithHandNumber, value, nameof(MessageWithHandNumber));
        }

        public void SetMessages(IReadOnlyList<BLChatMessage> messages)
        {
            ChatMessages = Formatter(messages);
        }

        private static string Formatter(IReadOnlyList<BLChatMessage> messages)
        {
            var chatMessages = string.Empty;

            // Null gives null, but an empty list gives the empty-string seed. The player view
            // model treats both cases as null.
            if (messages == null)
                return null;

            chatMessages = messages.Aggregate(chatMessages,
                (current, message) => current + GetStringHtml(message));

            return chatMessages;
        }

        private static string GetStringHtml(BLChatMessage message)
        {
            var localDateTime = TimeZoneManager.Instance.GetLocal(message.Date);
            var text = WebUtility.HtmlEncode(message.Text);

            // Dealer is checked before Admin, so a message with both flags is shown gray, with no
            // sender, and with the full local date and time in brackets.
            if (message.Dealer)
            {
                return HtmlFormat($"[{localDateTime}] " + text, 2, "gray");
            }

            var sender = $"<b>{WebUtility.HtmlEncode(message.Sender)}</b>";

            if (message.Admin)
            {
                // Admin lines are red and show the sender in bold. :T formats only the local time,
                // using the current culture's long time pattern and dropping the date.
                return HtmlFormat($"{sender}, {localDateTime:T}" + "<br>" + text, 2, "red");
            }

            // Ordinary lines are black, with the sender's network in parentheses. The network is
            // turned into a string by interpolation and then encoded.
            var network = WebUtility.HtmlEncode($"{message.Network}");

            return HtmlFormat($"{sender} ({network}), {localDateTime:T}" + "<br>" + text, 2, "black");
        }

        /// <summary>
        /// Same wrapping as in the player view model: a size tag around a color tag, followed by
        /// two line breaks inside the size tag.
        /// </summary>
        private static string HtmlFormat(string messageText, int fontSize, string color = "black")
        {
            var coloredText = $"<font color={color}>{messageText}</font>";
            const string newLine = "<br><br>";

            return $"<font size={fontSize}>" + coloredText + newLine + "</font>";
        }
    }
}
