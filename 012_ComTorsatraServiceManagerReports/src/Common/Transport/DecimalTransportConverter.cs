using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Transport
{
    /// <summary>
    /// A decimal returned by the server as a TDecimal.
    /// </summary>
    public class DecimalTransportConverter
    {
        public DecimalTransportConverter(TDecimal transport, IServer server)
        {
            Value = TLConverter.GetDecimal(transport);
        }

        public decimal Value { get; }
    }
}
