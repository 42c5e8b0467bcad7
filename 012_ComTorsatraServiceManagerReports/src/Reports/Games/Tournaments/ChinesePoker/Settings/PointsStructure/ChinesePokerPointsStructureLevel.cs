/*
 * Holds one point value for a points structure level. The constructor throws TorsatraException for
 * zero or negative input, so every instance has Point of at least 1.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure;

internal class ChinesePokerPointsStructureLevel : IPokerLevelsStructureLevel
{
    public ChinesePokerPointsStructureLevel(int point)
    {
        if (point <= 0)
        {
            throw new TorsatraException("point must be positive");
        }

        Point = point;
    }

    public int Point { get; }
}
