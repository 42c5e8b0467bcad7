/*
 * Renders a player's chat across several tables as one HTML string in ChatMessages. Each history
 * adds a gray header with its encoded name. One black line follows for each non-dealer message,
 * showing the local time and the encoded text. Null or empty input sets ChatMessages to null
 * rather than an empty string.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    internal class ChatHistoryPlayerViewModel : ChatHistoryViewModel
    {
        public void SetMessages(IReadOnlyList<BLGameChatHistory> gameChatHistories)
        {
            ChatMessages = Formatter(gameChatHistories);
        }

        private static string Formatter(IReadOnlyList<BLGameChatHistory> gameChatHistories)
        {
            var chatMessages = string.Empty;

            // Returns null rather than the empty seed, so ChatMessages is cleared when there is
            // nothing to show.
            if (gameChatHistories == null || !gameChatHistories.Any())
                return null;

            return gameChatHistories.Aggregate(chatMessages,
                (current, gameChatHistory) => current + GetStringHtml(gameChatHistory));
        }

        private static string GetStringHtml(BLGameChatHistory gameChatHistory)
        {
            var tableName = HtmlFormat(WebUtility.HtmlEncode(gameChatHistory.Name), 2, "gray");

            // Dealer messages are skipped. A history that holds only dealer messages still
            // produces its header.
            foreach (var message in gameChatHistory.Messages)
            {
                if (message.Dealer)
                    continue;

                var date = $"<font color={"gray"}>{TimeZoneManager.Instance.GetLocal(message.Date)}</font>";
                tableName += HtmlFormat($"{date} {WebUtility.HtmlEncode(message.Text)}", 2, "black");
            }

            return tableName;
        }

        /// <summary>
        /// Example: HtmlFormat("hi", 2, "gray") gives &lt;font size=2&gt;&lt;font
        /// color=gray&gt;hi&lt;/font&gt;&lt;br&gt;&lt;br&gt;&lt;/font&gt;.
        /// </summary>
        private static string HtmlFormat(string messageText, int fontSize, string color = "black")
        {
            var coloredText = $"<font color={color}>{messageText}</font>";
            const string newLine = "<br><br>";

            return $"<font size={fontSize}>" + coloredText + newLine + "</font>";
        }
    }
}
