/*
 * Settings report row for one payment system: guid, type and custom name, logo, enabled flag and
 * currencies, support flags, and the faces where deposits and cashouts are enabled.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystemSettingsReportRow : TIdentifiableTransportObject
    {
        public bool cashoutsAreSupported;
        public string[]? cashoutsEnabledOnFaces;
        public string? customName;
        public bool depositsAreSupported;
        public string[]? depositsEnabledOnFaces;
        public bool enabled;
        public TCurrencyCode[]? enabledCurrencies;
        public byte[]? logoData;
        public TGuid paymentSystemGuid;
        public string? typeName;
    }

}
