/*
 * A named poker blind structure whose levels, held by the base class, are blind levels with stakes
 * and ante.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures
{
    class PokerBlindStructure : PokerLevelsStructure
    {
        public PokerBlindStructure(BLBaseGUID id, string name, IReadOnlyList<PokerBlindStructureLevel> levels) : base(id, name, levels)
        {
        }

        /// <summary>
        /// True when at least one level has an ante of 0 or less; antes 10, 0, 20 give true, and no
        /// levels give false. Cast throws if any level is not a PokerBlindStructureLevel.
        /// </summary>
        public bool ContainsNoPositiveAnte => Levels.Cast<PokerBlindStructureLevel>().Any(level => level.Ante <= 0);
    }
}
