/*
 * Maps between the server's SMS provider transport and the SmsProvider model. Building the model
 * converts the ids, every face config and, when present, the face statistics. Converting back
 * carries only the id, the type and the face configs, so no statistics go out through this method.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.Transport
{
    public class SmsProviderTransportConverter
    {
        public SmsProviderTransportConverter(TSmsProvider transport, IServer server)
        {
            // The constructor form lets server results be cast to this type and read through
            // Value, as the repository's Get does.
            Value = Create(transport, server);
        }

        public static SmsProvider Create(TSmsProvider transport, IServer server)
        {
            var id = transport.guid.GetBaseGUID();
            var type = transport.type.GetBaseGUID();
            List<SmsProviderFaceConfig> configList = transport.facesConfigs.Select(config => config.Create()).ToList();
            // A null statistics array gives an empty list rather than null.
            List<SmsProviderFaceStatistics> statList = transport.facesStatistics?.Select(stat => stat.Create(server)).ToList() ?? new List<SmsProviderFaceStatistics>();
            return new SmsProvider(id, type, configList, statList);
        }

        public SmsProvider Value { get; }

        public static TSmsProvider ConvertToTransport(SmsProvider provider, IServer server)
        {
            var transport = new TSmsProvider
            {
                guid = TLConverter.PrepareGuid(provider.Id),
                type = TLConverter.PrepareGuid(provider.Type),
                facesConfigs = provider.FaceConfigs.Select(config => config.ConvertToTransport()).ToArray()
            };

            return transport;
        }
    }
}
