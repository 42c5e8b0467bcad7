/*
 * Formats any list-valued property as one comma-separated line, e.g. seats [2, 6, 9] become "2, 6,
 * 9"; the base class adds the Hidden marker and colour.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables.Descriptors
{
    internal class ListValueVisiblePropertyDescriptor<T> : ValueVisiblePropertyDescriptor<IReadOnlyList<T>>
    {
        protected override string FormatValue(IReadOnlyList<T> value, BLPokerPrivateTablesSetting context)
        {
            return string.Join(", ", value);
        }
    }
}
