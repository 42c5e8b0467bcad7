/*
 * Amount as a TDecimal together with its currency ISO code string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRsAmount : TBaseTransportObject
    {
        public string currencyIsoCode;
        public TDecimal value;
    }
}
