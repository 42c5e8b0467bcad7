/*
 * Settings report filter by currencies and payment system types; status is a nullable bool, so it
 * can be left unset.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystemSettingsFilter : TBaseFilter
    {
        public TCurrencyCode[]? currencies;
        public TGuid[]? paymentSystemTypes;
        public bool? status;
    }

}
