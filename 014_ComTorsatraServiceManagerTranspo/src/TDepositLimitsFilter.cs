/*
 * Filters deposit limits by optional currency and payment system type arrays.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositLimitsFilter : TBaseFilter
    {
        public TCurrencyCode[]? currencies;
        public TGuid[]? paymentSystemTypes;
    }
}
