/*
 * Preset deposit amounts for one currency.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositPageAmountPreset : TBaseTransportObject
    {
        public TDecimal[]? amounts;
        public TCurrencyCode currency;
    }
}
