/*
 * Wraps a transport exchange-rate record as a read-only object, converting its rate to a decimal
 * once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    public class ExchangeRate
    {
        public ExchangeRate(TCurrencyExchangeRate transport, IServer server)
        {
            Rate = TLConverter.GetDecimal(transport.rate);
        }

        public decimal Rate { get; }
    }
}
