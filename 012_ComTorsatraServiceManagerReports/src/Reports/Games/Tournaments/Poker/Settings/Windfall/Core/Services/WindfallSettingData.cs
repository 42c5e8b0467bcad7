/*
 * Holds the lookup lists and comp points settings that windfall settings need, as one mutable bag
 * of results.
 */
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    /// <summary>
    /// Nothing here loads or checks the values; callers fill and read the properties directly.
    /// </summary>
    internal class WindfallSettingData
    {
        public ListCallResult<BLAccessRuleItem> AccessRules { get; set; }
        public ListCallResult<PokerLevelsStructureDictionaryItem> LevelsStructures { get; set; }
        /// <summary>
        /// Point structures share the level structure item type, yet they are kept apart from
        /// LevelsStructures.
        /// </summary>
        public ListCallResult<PokerLevelsStructureDictionaryItem> PointsStructures { get; set; }
        public ListCallResult<BLPayoutStructureItem> PayoutTables { get; set; }
        public ListCallResult<string> UsedTags { get; set; }
        public ListCallResult<BLEntityItem> JackpotNames { get; set; }
        /// <summary>
        /// This is a bare settings object, not a ListCallResult.
        /// </summary>
        public BLCompPointsSettings CompPointsSettings { get; set; }

        public ListCallResult<BLEntityItem> BountyJackpots { get; set; }
    }
}
