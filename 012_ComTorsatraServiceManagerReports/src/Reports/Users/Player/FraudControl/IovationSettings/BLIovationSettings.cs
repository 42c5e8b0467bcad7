/*
 * Holds a read-only report row of fraud-check settings built from a TIovationSettings transport.
 * The displayed properties carry DisplayText and OrderedCategory attributes, and
 * GetOrderProperties fixes their order. RulesetName, SubscriberPassword, DenialResults and
 * CachingSettings hold raw values that the edit dialog can use, but they are not displayed. Denial
 * result GUIDs are turned into captions through a server dictionary, and caching entries are
 * converted into IovationCachingSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    [ClassVersion("1.3")]
    internal class BLIovationSettings: BLReportBase
    {
        [DisplayText("Check logins on Iovation:")]
        [OrderedCategory("Iovation Settings")]
        public bool CheckEnabled { get; }

        [DisplayText("      URL:")]
        [OrderedCategory("Iovation Settings")]
        public string URL { get; }

        [DisplayText("      Subsriber ID:")]
        [OrderedCategory("Iovation Settings")]
        public string SubsriberId { get; }

        [DisplayText("      Subsriber account:")]
        [OrderedCategory("Iovation Settings")]
        public string SubsriberAccount { get; }

        [DisplayText("      Business rule:")]
        [OrderedCategory("Iovation Settings")]
        public string BuisnessRule { get; }

        [DisplayText("Deny login for Iovation check result:")]
        [OrderedCategory("Iovation Settings")]
        public IReadOnlyList<string> DenyResultValues { get; }

        [DisplayText("")]
        [OrderedCategory("Iovation Settings")]
        public IReadOnlyList<IovationCachingSettings> EnabledCachingSettings { get; }

        /// <summary>
        /// Holds the same transport value as BuisnessRule, kept separately from the displayed copy.
        /// </summary>
        public string RulesetName { get; }

        public string SubscriberPassword { get; }

        public IReadOnlyList<BLBaseGUID> DenialResults { get; }

        public IReadOnlyList<IovationCachingSettings> CachingSettings { get; }

        protected BLIovationSettings()
        {
        }

        protected BLIovationSettings(TIovationSettings transport, IServer server) : base(transport, server)
        {
            {
                RulesetName = transport.rulesetName;
                SubscriberPassword = transport.subscriberPasscode;
                CheckEnabled = transport.enabled;
                URL = transport.url;
                SubsriberId = transport.subscriberId;
                SubsriberAccount = transport.subscriberAccount;
                BuisnessRule = transport.rulesetName;
                // A null or empty transport list yields an empty list, so DenialResults is never
                // null after this constructor.
                DenialResults = transport.denialResults != null && transport.denialResults.Any() 
                    ? transport.denialResults.GetGUIDsList()
                    : new List<BLBaseGUID>();

                var resultTypes = ServerDictionaries.GetDictionary("DYID_IOVATION_CHECK_DENIAL_RESULT_TYPES");

                // Each denial GUID is looked up in the DYID_IOVATION_CHECK_DENIAL_RESULT_TYPES
                // dictionary to get its caption. The caption list keeps the same order as
                // DenialResults.
                DenyResultValues = DenialResults != null && DenialResults.Any()
                    ? DenialResults.Select(denialResult => resultTypes[denialResult]).ToList()
                    : new List<string>();
            }

            // When the transport has no caching entries, both CachingSettings and
            // EnabledCachingSettings keep their default of null.
            if (transport.cachingSettings != null && transport.cachingSettings.Any())
            {
                CachingSettings =
                    transport.cachingSettings.Select(GetIovationCachingSetting).ToList();

                // Only entries that are enabled and have a non-zero expiration are displayed. For
                // example, an enabled entry with TimeSpan.Zero is kept in CachingSettings but is
                // left out of the report.
                EnabledCachingSettings = CachingSettings
                    .Where(cachingSetting => cachingSetting.Enabled 
                        && cachingSetting.Expiration != TimeSpan.Zero)
                    .ToList();
            }
        }

        private static IovationCachingSettings GetIovationCachingSetting(TIovationCachingSettings transport)
        {
            // A null expirationMillis becomes 0 through GetValueOrDefault before it is converted
            // to a TimeSpan.
            return new IovationCachingSettings(
                transport.enabled,
                transport.expirationMillis.GetValueOrDefault().GetTimeSpan(),
                transport.resultType.GetBaseGUID()
            );
        }

        public override string GetCaption()
        {
            return "Iovation Settings";
        }

        /// <summary>
        /// Lists only the seven displayed properties; the raw edit values are not named here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(CheckEnabled),
                nameof(URL),
                nameof(SubsriberId),
                nameof(SubsriberAccount),
                nameof(BuisnessRule),
                nameof(DenyResultValues),
                nameof(EnabledCachingSettings)
            };
        }
    }
}
