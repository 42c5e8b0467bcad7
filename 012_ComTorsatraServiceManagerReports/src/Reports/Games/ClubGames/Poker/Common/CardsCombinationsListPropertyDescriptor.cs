/*
 * Formats a CardsCombinationsList as HTML memo text for reports. Each combination becomes its name
 * followed by colored card markup, and combinations are joined by <br> line breaks.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class CardsCombinationsListPropertyDescriptor : ReportPropertyDescriptor<CardsCombinationsList>
    {
        public CardsCombinationsListPropertyDescriptor()
        {
            HasValueFormatter<string>(Format);
            AsHtml();
            AsMemo();
        }

        private static string Format(CardsCombinationsList cardsCombinations, BLReportBase context)
        {
            var builder = new StringBuilder();
            // count tracks the position so that <br> goes after every combination except the last;
            // an empty list yields an empty string.
            int count = 0;
            foreach (var combination in cardsCombinations.Combinations)
            {
                FormatCombination(combination, builder);
                count++;
                if (count != cardsCombinations.Combinations.Count)
                    builder.Append($"<br>");
            }

            return builder.ToString();
        }

        private static void FormatCombination(CardsCombination cardsCombination, StringBuilder builder)
        {
            // A blank name or blank cards are skipped, and the space goes in only when both are
            // present, so a combination with neither adds nothing but still gets its <br> if it
            // isn't last.
            var hasCombinationName = !string.IsNullOrWhiteSpace(cardsCombination.CombinationName);
            var hasCards = !string.IsNullOrWhiteSpace(cardsCombination.Cards);

            if (hasCombinationName)
                builder.Append(cardsCombination.CombinationName);
            if (hasCombinationName && hasCards)
                builder.Append(" ");
            if (hasCards)
                builder.Append(new PokerCardsFormatter(false).Format(cardsCombination.Cards));
        }
    }
}
