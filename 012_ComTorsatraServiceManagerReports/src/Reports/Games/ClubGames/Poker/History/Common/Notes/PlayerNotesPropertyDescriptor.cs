/*
 * Renders a PlayerNotes value in a report. The cell text is null, the description lists up to two
 * notes as HTML, and a note icon appears when either note exists. FormatDescription and FormatIcon
 * are public and static because the gamer link descriptor also calls them.
 */
using System.Drawing;
using System.Net;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
    internal class PlayerNotesPropertyDescriptor : ReportPropertyDescriptor<PlayerNotes>
    {
        public PlayerNotesPropertyDescriptor()
        {
            this.HasValueFormatter<string>(Format);
            this.AsHtml();
            this.HasValueDescriptionFormatter(FormatDescription);
            this.AsValueDescriptionHtml();
            this.HasIconFormatter(FormatIcon);
        }

        private static string Format(PlayerNotes playerNotes)
        {
            // Returns no cell text, so the icon and description carry all of the content.
            return null;
        }

        public static string FormatDescription(PlayerNotes playerNotes)
        {
            var playerNote = playerNotes.PlayerNote;
            var opponentNote = playerNotes.OpponentNote;
            // The login and note texts are HTML-encoded because the description is rendered as
            // HTML. The color mark string is inserted as returned, without encoding.
            var opponentLogin = WebUtility.HtmlEncode(playerNotes.OpponentLogin);
            var converter = new ColorMarkConverter();

            var sb = new StringBuilder();
            if (playerNote != null)
            {
                var colorMark = converter.GetMark(playerNote.Mark);
                sb.Append("Player note on " + opponentLogin + ": " + colorMark + " " + WebUtility.HtmlEncode(playerNote.Text));
            }

            // The line break goes in only before the opponent note. If the player note is missing,
            // the description therefore starts with an empty line.
            if (opponentNote != null)
            {
                var colorMark = converter.GetMark(opponentNote.Mark);
                sb.AppendLine();
                sb.Append(opponentLogin + " note on player: " + colorMark + " " + WebUtility.HtmlEncode(opponentNote.Text));
            }

            // If both notes are null, the result is an empty string.
            return sb.ToString();
        }

        public static Image FormatIcon(PlayerNotes playerNotes)
        {
            // The icon appears when at least one note is present.
            if (playerNotes.OpponentNote == null && playerNotes.PlayerNote == null)
            {
                return null;
            }

            return Resources.note_10x10;
        }
    }
}
