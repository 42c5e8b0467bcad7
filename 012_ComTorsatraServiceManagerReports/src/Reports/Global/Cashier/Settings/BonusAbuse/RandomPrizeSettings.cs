/*
 * Two random prize shapes. The editable one holds the action enum, the period GUID and the count
 * for saving. The immutable one holds resolved texts for the report.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class RandomPrizeSettings {
        public RandomPrizeAutomaticAction AutomaticAction { get; set; }
        /// <summary>
        /// GUID key into the period dictionary.
        /// </summary>
        public BLBaseGUID AutomaticActionPeriod { get; set; }
        public int AutomaticActionPeriodCount { get; set; }
    }

    internal class RandomPrizeSettingsInfo {

        /// <summary>
        /// The default means no automatic action, which the report shows as "unsealed manually".
        /// Its texts stay null and its count stays zero.
        /// </summary>
        public RandomPrizeSettingsInfo() {
            AutomaticActionType = RandomPrizeAutomaticAction.Nothing;
        }

        public RandomPrizeSettingsInfo(RandomPrizeAutomaticAction automaticActionType, string automaticAction, string automaticActionPeriod, int automaticActionPeriodCount) {
            AutomaticActionType = automaticActionType;
            AutomaticAction = automaticAction;
            AutomaticActionPeriod = automaticActionPeriod;
            AutomaticActionPeriodCount = automaticActionPeriodCount;
        }
        
        public RandomPrizeAutomaticAction AutomaticActionType { get; }
        public string AutomaticAction { get; }
        public string AutomaticActionPeriod { get; }
        public int AutomaticActionPeriodCount { get; }
    }
}
