/*
 * Lookup values and feature flags gathered once when the edit action starts and handed to the
 * settings view model.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class BonusRewardSettingsData {
        /// <summary>
        /// Period dictionary keyed by GUID, with display strings as the values.
        /// </summary>
        public IDictionary<BLBaseGUID, string> Periods { get; set; }

        public bool LockedBonusesFeatureEnabled { get; set; }

        public bool CasinoFeatureEnabled { get; set; }

        public bool PokerFeatureEnabled { get; set; }

        public bool RemoteGamesFeatureEnabled { get; set; }
        
        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
