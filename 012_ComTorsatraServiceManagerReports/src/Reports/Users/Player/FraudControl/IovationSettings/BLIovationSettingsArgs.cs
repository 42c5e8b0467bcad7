/*
 * Carries edited fraud-check settings from the dialog to the server. CreateTransport maps the
 * settable properties onto a TIovationSettings, passing strings through PrepareString, caching
 * entries through their own CreateTransport, and denial GUIDs through PrepareGUIDArray.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class BLIovationSettingsArgs: ITransportable<TIovationSettings>
    {
        public string RulesetName { get; set; }

        public bool Enable { get; set; }

        public string URL { get; set; }

        public string SubscriberId { get; set; }

        public string SubscriberAccount { get; set; }

        public string SubscriberPasscode { get; set; }

        public BLBaseGUID[] SelectedDenialResults { get; set; }

        /// <summary>
        /// The private getter makes this write-only from outside; only CreateTransport reads it.
        /// </summary>
        public IovationCachingSettings[] IovationCachingSettings { private get; set; }

        public TIovationSettings CreateTransport()
        {
            // The array is cast to ICollection<BLBaseGUID> so that the PrepareGUIDArray extension
            // declared for that type applies.
            return new TIovationSettings
            {
                rulesetName = RulesetName.PrepareString(),
                enabled = Enable,
                url = URL.PrepareString(),
                subscriberId = SubscriberId.PrepareString(),
                subscriberAccount = SubscriberAccount.PrepareString(),
                subscriberPasscode = SubscriberPasscode.PrepareString(),
                cachingSettings = IovationCachingSettings.PrepareBizObjectListToTransportArray<TIovationCachingSettings, IovationCachingSettings>(),
                denialResults = ((ICollection<BLBaseGUID>)SelectedDenialResults).PrepareGUIDArray()
            };
        }
    }
}
