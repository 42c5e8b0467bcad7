/*
 * Abstract base for poker-tables missions. It adds the three-active-players flag, the raked-hands
 * flag and a tables filter rule ID to Mission, all as plain settable properties with no checks.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables
{
    internal abstract class PokerTablesMission : Mission
    {
        protected PokerTablesMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        public bool MinThreeActivePlayers { get; set; }

        public bool MustBeRaked { get; set; }

        /// <summary>
        /// Not set by the constructor, so it keeps its default until assigned; the
        /// BluffAtCashTables converter fills it from the transport's tablesFilter.
        /// </summary>
        public BLBaseGUID TablesFilterRuleId { get; set; }
    }
}
