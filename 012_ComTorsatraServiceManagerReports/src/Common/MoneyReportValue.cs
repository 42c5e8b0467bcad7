/*
 * Wraps a Money for reports, replacing any zero amount with ZERO so zeros from every wallet become
 * one wallet-less value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using BaseUI;

    public class MoneyReportValue : ReportValue<Money>
    {
        public MoneyReportValue(Money value) : base(Convert(value))
        {
        }

        private static Money Convert(Money value)
        {
            return value.Value != 0 ? value : Money.ZERO;
        }
    }
}
