/*
 * Same balance row as its base, with the same conversion, captions and GetCaption. The only change
 * is a column order without RevenueGroup: the operation type comes first, then the five money
 * columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance
{
    [ClassVersion("1.0")]
    internal class ClubGamesBalanceReport : BLAccCasinoBalance
    {
        protected ClubGamesBalanceReport(TAccCasinoBalance balance, IServer server) : base(balance, server)
        {
        }

        protected ClubGamesBalanceReport()
        {
        }

        public override string[] GetOrderProperties()
        {
            // RevenueGroup is still filled by the base constructor but is not listed here.
            return new[]
            {
                nameof(ExpenseOrRevenue), nameof(OpeningBalance),
                nameof(PeriodRevenue), nameof(PeriodExpense), nameof(TotalTurnover),
                nameof(ClosingBalance)
            };
        }
    }
}
