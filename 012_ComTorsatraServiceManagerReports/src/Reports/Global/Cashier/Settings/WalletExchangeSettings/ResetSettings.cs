/*
 * Immutable bundle describing one wallet's reset rule: a period type, a period count and the reset
 * amount with its wallet. A null period type means resets are not limited to a period.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    public class ResetSettings
    {
        public ResetSettings(BLBaseGUID periodType, int periodCount, Money resetValue)
        {
            PeriodType = periodType;
            PeriodCount = periodCount;
            ResetValue = resetValue;
        }

        public BLBaseGUID PeriodType { get; }
        public int PeriodCount { get; }
        public Money ResetValue { get; }
    }
}
