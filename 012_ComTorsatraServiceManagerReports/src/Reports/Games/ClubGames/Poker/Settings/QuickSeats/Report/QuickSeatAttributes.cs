/*
 * Holds a quick seat block's game attribute names in two read-only lists, one to include and one
 * to exclude, stored exactly as passed with no null checks.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    public class QuickSeatAttributes
    {
        public QuickSeatAttributes(IReadOnlyList<string> includeAttributes, IReadOnlyList<string> excludeAttributes)
        {
            IncludeAttributes = includeAttributes;
            ExcludeAttributes = excludeAttributes;
        }

        public IReadOnlyList<string> IncludeAttributes { get; }

        public IReadOnlyList<string> ExcludeAttributes { get; }
    }
}
