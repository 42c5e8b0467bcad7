/*
 * Read-only holder for a list of currency codes whose Codes property is never null.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Currencies
{
    public class CurrencyCodeList
    {
        public CurrencyCodeList()
        {
            Codes = new List<CurrencyCode>();
        }

        public CurrencyCodeList(IReadOnlyList<CurrencyCode> codes)
        {
            // A null argument becomes an empty list.
            Codes = codes ?? new List<CurrencyCode>();
        }

        public IReadOnlyList<CurrencyCode> Codes { get; }
    }
}
