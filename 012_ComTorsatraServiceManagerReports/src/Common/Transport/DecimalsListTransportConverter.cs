using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Transport
{
    /// <summary>
    /// A list of decimals returned by the server as TDecimals.
    /// </summary>
    public class DecimalsListTransportConverter
    {
        public DecimalsListTransportConverter(TDecimals transport, IServer server)
        {
            Value = TLConverter.GetDecimalArray(transport.decimals);
        }

        public IReadOnlyList<decimal> Value { get; }
    }
}
