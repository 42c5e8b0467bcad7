/*
 * Shares suspicion settings state between logic and views: delegates for saving, for the save
 * result and for loading, plus the editable settings, a black list flag, a bet payout flag and a
 * documentation page URL.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    class SuspicionSettingsBean
    {
        public Action Save;
        public Action<bool> OnSave;
        public Action<bool> OnSuspicionSettingsLoad;

        public BLSuspicionSettingsEditable SuspicionSettingsEditable { get; set; }
        public bool IsBlackList { get; set; }
        public bool SuspicionPlayerBetPayoutAllowed { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
