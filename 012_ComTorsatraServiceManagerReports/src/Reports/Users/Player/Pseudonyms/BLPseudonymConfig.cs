/*
 * Holds the pseudonym horizon date and converts it to and from TPseudonymsConfig.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Helpers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    class BLPseudonymConfig : ITransportable<TPseudonymsConfig>
    {
        public BLPseudonymConfig(DateTime horizon)
        {
            Horizon = horizon;
        }

        public BLPseudonymConfig(TPseudonymsConfig config, IServer server)
        {
            // The incoming horizon is shifted to local time, after a missing one is replaced by
            // DateTime.MinValue. The other constructor stores its argument as given, and
            // CreateTransport sends Horizon back without conversion.
            Horizon = TimeZoneManager.Instance.GetLocal(TLConverter.PrepareDateTime(config.horizon ?? DateTime.MinValue));
        }

        public DateTime? Horizon { get; }

        public TPseudonymsConfig CreateTransport()
        {
            return new TPseudonymsConfig()
            {
                horizon = TLConverterBase.GetDateTime(Horizon)
            };
        }
    }
}
