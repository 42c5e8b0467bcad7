/*
 * Clan rows of the casino balance report. The row is built by the inherited balance logic from a
 * TAccCasinoBalance transport, and this class only adds a Category column and its own column
 * order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting
{
    [ClassVersion("1.0")]
    internal class AccClansBalanceReport : BLAccCasinoBalance
    {
        protected AccClansBalanceReport(TAccCasinoBalance balance, IServer server) :
            base(balance, server) { }

        protected AccClansBalanceReport()
        { }
        
        [CommonCategory, DisplayText("Category"), GroupBy(0), Sort(false)]
        public string Category
        {
            // Category is a read-only alias of the inherited RevenueGroup, so any change to how
            // RevenueGroup is filled also changes this grouped column.
            get { return RevenueGroup; }
        }

        /// <summary>
        /// Category comes first, so the grouped column leads. Because the names come from nameof,
        /// renaming a property updates this list when the code compiles.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { 
                nameof(Category),
                nameof(ExpenseOrRevenue),
                nameof(OpeningBalance),
                nameof(PeriodRevenue),
                nameof(PeriodExpense),
                nameof(TotalTurnover),
                nameof(ClosingBalance),
            };
        }
    }
}
