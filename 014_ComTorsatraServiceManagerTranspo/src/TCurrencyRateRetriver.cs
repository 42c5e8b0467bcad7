/*
 * Rate retriever option: a code and its display label.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyRateRetriver : TBaseTransportObject
    {
        public string? code;
        public string? labelDisplay;
    }

}
