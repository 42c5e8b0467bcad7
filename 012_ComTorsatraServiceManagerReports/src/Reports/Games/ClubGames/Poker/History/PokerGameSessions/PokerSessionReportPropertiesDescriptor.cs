/*
 * Configures how two columns of the poker session report are rendered. The closed flag becomes the
 * text Finished or In progress, with finished rows gray and open rows left without a color
 * override. Hands is rendered as HTML, and when the session's JackpotPaid flag is set the count is
 * prefixed by a bold black JP mark.
 */
using System.Drawing;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
    internal class PokerSessionReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerGroupGameSessionReport>
    {
        public override void Configure()
        {
            WithProperty(pokerSession => pokerSession.IsSessionClosed)
                .HasValueFormatter(FormatIsSessionClosed)
                .HasColorFormatter(FormatIsSessionColor);

            WithProperty(pokerSession => pokerSession.Hands)
                .HasValueFormatter<string>(FormatHands)
                .AsHtml();
        }

        private static string FormatIsSessionClosed(bool isSessionClosed)
        {
            return isSessionClosed
                ? "Finished"
                : "In progress";
        }

        private static Color? FormatIsSessionColor(bool isSessionClosed)
        {
            return isSessionClosed
                ? UserColors.GrayColor
                : (Color?) null;
        }

        /// <summary>
        /// Example: 12 hands shown as a link with a paid jackpot give
        /// &lt;color=black&gt;&lt;b&gt;JP&lt;/b&gt;&lt;/color&gt; &lt;u&gt;12&lt;/u&gt;, and
        /// without a link the 12 is not underlined.
        /// </summary>
        private static string FormatHands(NumericLinkValue linkValue, PokerGroupGameSessionReport context)
        {
            string formattedValue = linkValue.ToString();
            if (!context.JackpotPaid)
                return formattedValue;

            string jpMark = string.Format("<b>{0}</b>", "JP");
            jpMark = string.Format("<color={0}>{1}</color>", "black", jpMark);

            var stringBuilder = new StringBuilder(jpMark);
            // With a paid jackpot the count follows the mark, underlined when it is a link.
            if (linkValue.Showlink)
            {
                stringBuilder.Append(" ");
                stringBuilder.AppendFormat("<u>{0}</u>", formattedValue);
            }
            else
                stringBuilder.AppendFormat(" {0}", formattedValue);

            return stringBuilder.ToString();
        }
    }
}
