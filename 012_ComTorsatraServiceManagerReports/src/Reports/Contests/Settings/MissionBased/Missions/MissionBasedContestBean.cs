/*
 * Bundles the inputs a mission editor needs: mission type groups, access rules for tables,
 * tournaments and casino, per-id game type configuration, instant prize bonus settings, currencies
 * and a documentation link. It is a plain holder of settable properties that
 * MissionNavigationService passes to the mission view model.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    internal class MissionBasedContestBean
    {
        public IReadOnlyList<MissionTypeGroup> MissionGroups { get; set; }

        public IReadOnlyList<BLAccessRuleItem> TablesAccessRules { get; set; }

        public IReadOnlyList<BLAccessRuleItem> TournamentsAccessRules { get; set; }

        public IReadOnlyList<BLAccessRuleItem> CasinoAccessRules { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, SclGameTypeConfig> Config { get; set; }

        public BonusSettingsBean InstantPrizeBonusSettingsBean { get; set; }

        public CurrenciesBean CurrenciesBean { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
