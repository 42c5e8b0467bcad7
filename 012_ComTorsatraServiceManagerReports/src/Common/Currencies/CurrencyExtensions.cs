/*
 * Extension methods that map currency codes and currencies between transport types and the
 * CurrencyCode and Currency records. A null transport code maps to CurrencyCode.Empty and Empty
 * maps back to null, so the two directions agree.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Currencies
{
    public static class CurrencyExtensions
    {
        public static CurrencyCode Create(this TCurrencyCode transport)
        {
            return (transport != null) ? new CurrencyCode(transport.value) : CurrencyCode.Empty;
        }

        public static TCurrencyCode ConvertToTransport(this CurrencyCode code)
        {
            // Equality here is record value equality, so any code whose text matches Empty's also
            // converts to null.
            if (code == null || code == CurrencyCode.Empty)
            {
                return null;
            }

            return new TCurrencyCode()
            {
                value = code.Value
            };
        }

        public static List<CurrencyCode> Create(this TCurrencyCode[] transport)
        {
            return transport != null ? transport.Select(Create).ToList() : new List<CurrencyCode>();
        }

        /// <summary>
        /// A null list stays null rather than becoming an empty array.
        /// </summary>
        public static TCurrencyCode[] ConvertToTransport(this IEnumerable<CurrencyCode> list)
        {
            if (list == null)
            {
                return null;
            }

            return list.Select(ConvertToTransport).ToArray();
        }

        public static Currency Create(this TCurrency transport)
        {
            return new Currency(transport.code.Create(), transport.name);
        }
    }
}
