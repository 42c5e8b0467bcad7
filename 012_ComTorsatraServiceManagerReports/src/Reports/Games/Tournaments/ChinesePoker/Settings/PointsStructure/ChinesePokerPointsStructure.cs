/*
 * Names a levels structure whose levels are Chinese poker point levels. The constructor only
 * narrows the level type and hands id, name and levels to the base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure;

internal class ChinesePokerPointsStructure : PokerLevelsStructure
{
    public ChinesePokerPointsStructure(BLBaseGUID id, string name, IReadOnlyList<ChinesePokerPointsStructureLevel> levels) : base(id, name, levels)
    {
    }
}
