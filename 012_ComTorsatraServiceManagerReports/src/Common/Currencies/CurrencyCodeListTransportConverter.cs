/*
 * Converts a transport currency code list into a CurrencyCode array when constructed.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Currencies
{
    public class CurrencyCodeListTransportConverter
    {
        public CurrencyCodeListTransportConverter(TCurrencyCodes transport, IServer server)
        {
            // A null transport gives an empty array; each element goes through the Create
            // extension, so a null element becomes CurrencyCode.Empty.
            Value = transport == null ? new CurrencyCode[] { } : transport.codes.Select(code => code.Create()).ToArray();
        }
        public CurrencyCode[] Value { get; }
    }
}
