/*
 * Sets how the history hand report shows some columns. Rows get even-band highlighting, pocket and
 * board cards go through a card formatter and render as HTML, and Net is colored by its sign.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class PokerHistoryHandReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BaseHistoryHandReport>
    {
        public override void Configure()
        {
            HasHighlightEvenBand();

            // The card formatter's output is rendered as HTML rather than plain text, so the cards
            // show as formatted markup.
            WithProperty(playerPokerHandReport => playerPokerHandReport.PocketCards)
                .HasValueFormatter(new PokerCardsFormatter())
                .AsHtml();
            WithProperty(playerPokerHandReport => playerPokerHandReport.BoardCards)
                .HasValueFormatter(new PokerCardsFormatter())
                .AsHtml();
            // The color formatter picks the cell color from the sign of the Net money value.
            WithProperty(pokerStatisticsHandHistoryReport => pokerStatisticsHandHistoryReport.Net)
                .HasColorFormatter<MoneySingColorFormatter>();
        }
    }
}
