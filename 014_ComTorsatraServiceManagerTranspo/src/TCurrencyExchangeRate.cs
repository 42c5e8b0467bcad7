/*
 * Exchange rate for one currency: a rate and a multiplier, buy and sell factors, and the
 * buyAndSellFactorsUsed flag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyExchangeRate : TBaseTransportObject
    {
        public bool buyAndSellFactorsUsed;
        public TDecimal buyFactor;
        public TCurrencyCode currency;
        public TDecimal multiplier;
        public TDecimal rate;
        public TDecimal sellFactor;
    }

}
