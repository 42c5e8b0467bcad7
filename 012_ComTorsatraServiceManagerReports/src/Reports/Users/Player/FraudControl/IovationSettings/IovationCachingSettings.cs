/*
 * Holds one immutable caching rule: whether it is on, how long results stay cached, and which
 * result type it applies to. It converts back to a TIovationCachingSettings for sending to the
 * server.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class IovationCachingSettings : ITransportable<TIovationCachingSettings>
    {
        public IovationCachingSettings(bool enabled, TimeSpan expiration, BLBaseGUID resultType)
        {
            Enabled = enabled;
            Expiration = expiration;
            ResultType = resultType;
        }

        public bool Enabled { get; }

        public TimeSpan Expiration { get; }

        public BLBaseGUID ResultType { get; }

        /// <summary>
        /// The expiration goes back to milliseconds and the result type to a transport GUID,
        /// mirroring the conversion in BLIovationSettings.GetIovationCachingSetting.
        /// </summary>
        public TIovationCachingSettings CreateTransport()
        {
            return new TIovationCachingSettings
            {
                enabled = Enabled,
                expirationMillis = Expiration.PrepareMilliseconds(),
                resultType = ResultType.PrepareGuid()
            };
        }
    }
}
