/*
 * Extension methods that turn transport records into SMS provider model objects, and face configs
 * back into transport. Statistics are built top-down: each face's day records and errors, then
 * each day's success counters. Source names are looked up by key in the server's dictionary, and
 * dates are converted with GetDateTime.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.Transport
{
    public static class TransportConverter
    {
        public static SmsProviderFaceConfig Create(this TSmsProviderFaceConfig transport)
        {
            // ToDictionary throws on duplicate property names; the resulting key set is the one
            // SetPropertyValue later allows.
            var properties = transport.properties.ToDictionary(property => property.name, property => property.value);
            return new SmsProviderFaceConfig(
                transport.face,
                transport.enabled,
                properties);
        }

        public static TSmsProviderFaceConfig ConvertToTransport(this SmsProviderFaceConfig config)
        {
            // Properties are read through the read-only wrapper, so the transport gets every
            // current key and value, including ones changed by SetPropertyValue.
            return new TSmsProviderFaceConfig
            {
                face = config.Face,
                enabled = config.Enabled,
                properties = config.Properties.Select(property => new TSmsProviderProperty
                {
                    name = property.Key,
                    value = property.Value
                })
                .ToArray()
            };
        }

        public static SmsProviderFaceStatistics Create(this TSmsProviderFaceStatistics transport, IServer server)
        {
            var dayStatList = transport.dayStatistics.Select(stat => stat.Create(server)).ToList();
            // The method group resolves to the error overload because the element type is
            // TSmsProviderError.
            var errors = transport.errors.Select(Create).ToList();
            return new SmsProviderFaceStatistics(transport.face, dayStatList, errors);
        }

        private static SmsProviderFaceDayStatistics Create(this TSmsProviderFaceDayStatistics transport, IServer server)
        {
            return new SmsProviderFaceDayStatistics(
                transport.dayStart.GetDateTime(), 
                transport.successes.Select(counter => counter.Create(server)).ToList(),
                transport.failures);
        }

        private static SmsSourceCounter Create(this TSmsSourceCounter transport, IServer server)
        {
            // Each source key is replaced by its display name from the DYID_SMS_SOURCE dictionary,
            // which needs the server passed down from the face level.
            return new SmsSourceCounter(
                TLConverter.GetDictionaryValueByKey("DYID_SMS_SOURCE", transport.source, server),
                transport.count);
        }

        private static SmsProviderError Create(this TSmsProviderError transport)
        {
            return new SmsProviderError(
                transport.date.GetDateTime(),
                transport.maskedPhone,
                transport.text);
        }
    }
}
