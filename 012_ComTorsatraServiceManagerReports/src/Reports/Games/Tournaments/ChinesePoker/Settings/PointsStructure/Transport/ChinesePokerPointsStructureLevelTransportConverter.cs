/*
 * Extension methods that convert points levels to and from TDecimal arrays for transport, one
 * level per array element. The public overloads map whole sequences through the private
 * single-item versions.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.Transport;

internal static class ChinesePokerPointsStructureLevelTransportConverter
{
    private static ChinesePokerPointsStructureLevel Create(this TDecimal point)
    {
        // The int cast drops fractions, so 10.9 becomes 10. A value such as 0.5 becomes 0 and
        // makes the level constructor throw.
        return new ChinesePokerPointsStructureLevel((int)point.GetDecimal());
    }

    public static IReadOnlyList<ChinesePokerPointsStructureLevel> Create(this TDecimal[] points)
    {
        // A null array yields an empty list rather than null.
        return points?.Select(Create).ToList() ?? new List<ChinesePokerPointsStructureLevel>();
    }

    private static TDecimal Convert(this ChinesePokerPointsStructureLevel level)
    {
        return ((decimal?)level.Point).PrepareDecimal();
    }

    public static TDecimal[] Convert(this IEnumerable<ChinesePokerPointsStructureLevel> levels)
    {
        return levels.Select(Convert).ToArray();
    }
}
