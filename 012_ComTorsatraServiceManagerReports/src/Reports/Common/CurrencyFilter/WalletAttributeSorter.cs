/*
 * Sort key that puts wallet attributes with the External flag first (0) and all others after (1).
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    internal static class WalletAttributeSorter
    {
        public static int OrderBy(WalletAttribute item)
        {
            return item.HasFlag(WalletAttribute.External) ? 0 : 1;
        }
    }
}
