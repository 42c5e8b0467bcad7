/*
 * Tells the report grid how to render the row's list-valued columns. Games appear as a comma list
 * cut at five with a count of the rest, and the full list becomes the description only when it was
 * cut. Currencies are joined by commas. Attributes render as multi-line memo text with separate
 * Include and Exclude lines.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    internal class QuickSeatBlockReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<QuickSeatBlockReport>
    {
        private const int MaxDisplayedGames = 5;

        public override void Configure()
        {
            WithProperty(quickSeatBlockReport => quickSeatBlockReport.Games)
                .HasValueFormatter(FormatGames)
                .HasValueDescriptionFormatter(FormatGamesDescription);

            WithProperty(quickSeatBlockReport => quickSeatBlockReport.Currencies)
                .HasValueFormatter(FormatCurrencies);

            WithProperty(quickSeatBlockReport => quickSeatBlockReport.Attributes)
                .HasValueFormatter(FormatAttributes)
                .AsMemo();
        }

        private static string FormatGames(IReadOnlyList<string> games)
        {
            // With seven games this gives the first five joined by commas plus " and 2 more".
            if (games.Count > MaxDisplayedGames)
            {
                return string.Join(", ", games.Take(MaxDisplayedGames)) +
                       string.Format(" and {0} more", games.Count - MaxDisplayedGames);
            }

            return string.Join(", ", games);
        }

        private static string FormatGamesDescription(IReadOnlyList<string> games)
        {
            if (games.Count <= MaxDisplayedGames)
            {
                // Null means no extra description, since the cell already shows every game.
                return null;
            }

            return string.Join(", ", games);
        }

        private static string FormatCurrencies(IReadOnlyList<string> wallets)
        {
            return string.Join(", ", wallets);
        }

        private static string FormatAttributes(QuickSeatAttributes quickSeatAttributes)
        {
            List<string> allTags = new List<string>();

            // A null or empty list adds no line, so attributes with both lists empty render from
            // an empty line list.
            if (quickSeatAttributes.IncludeAttributes != null && quickSeatAttributes.IncludeAttributes.Any())
            {
                string includeTags = "Include: " + StringUtils.GetCommaSeparatedString(quickSeatAttributes.IncludeAttributes.ToList());
                allTags.Add(includeTags);
            }

            if (quickSeatAttributes.ExcludeAttributes != null && quickSeatAttributes.ExcludeAttributes.Any())
            {
                string excludeTags = "Exclude: " + StringUtils.GetCommaSeparatedString(quickSeatAttributes.ExcludeAttributes.ToList());
                allTags.Add(excludeTags);
            }

            // Include comes first when both lists have entries, with one entry per line.
            return StringUtils.GetMultiLineString(allTags);
        }
    }
}
