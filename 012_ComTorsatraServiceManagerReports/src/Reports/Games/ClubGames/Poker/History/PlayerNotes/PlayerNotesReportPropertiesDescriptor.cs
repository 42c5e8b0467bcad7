/*
 * Configures how player note rows are displayed. The Mark column is passed through FormatMark and
 * rendered as HTML, and Text is rendered as HTML in memo form.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes
{
    internal class PlayerNotesReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPlayerNotesListItem>
    {
        public override void Configure()
        {
            WithProperty(playerNotesListItem => playerNotesListItem.Mark)
                .HasValueFormatter(FormatMark)
                .AsHtml();

            WithProperty(playerNotesListItem => playerNotesListItem.Text)
                .AsHtml()
                .AsMemo();
        }

        /// <summary>
        /// Each call builds a new ColorMarkConverter, so all three of its lookups are rebuilt for
        /// every formatted value.
        /// </summary>
        private static string FormatMark(string mark)
        {
            var converter = new ColorMarkConverter();

            return converter.GetMark(mark);
        }
    }
}
