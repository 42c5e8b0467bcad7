/*
 * One row of an accounting balance report, built from a transport record and a server. The
 * constructor copies the two text fields as they are and converts the five money fields to Money
 * through TLConverter. Attributes on each property supply the column caption, the category, a
 * numeric edit mask and the group summary format, and RevenueGroup is the first grouping column.
 * GetOrderProperties sets the column order, and GetCaption labels a row with the server and its
 * operation type.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance
{
    [ReportWithSingleCurrency]
    [ClassVersion("1.4")]
    internal class BLAccCasinoBalance : BLReportBase
    {
        protected BLAccCasinoBalance(TAccCasinoBalance balance, IServer server) : base(balance, server)
        {
            RevenueGroup = balance.revenueGroup;
            ExpenseOrRevenue = balance.expenseOrRevenue;
            OpeningBalance = TLConverter.GetMoney(balance.openingBalance);
            PeriodRevenue = TLConverter.GetMoney(balance.periodRevenue);
            PeriodExpense = TLConverter.GetMoney(balance.periodExpense);
            TotalTurnover = TLConverter.GetMoney(balance.totalTurnover);
            ClosingBalance = TLConverter.GetMoney(balance.closingBalance);
        }

        /// <summary>
        /// Leaves every property at its default value; getter-only properties cannot be set after
        /// construction.
        /// </summary>
        protected BLAccCasinoBalance()
        {
        }

        [CommonCategory]
        [DisplayText("Revenue/Expense")]
        [GroupBy(0)]
        [Sort(false)]
        public string RevenueGroup { get; }

        [CommonCategory]
        [DisplayText("Operation type")]
        public string ExpenseOrRevenue { get; }

        [CommonCategory]
        [DisplayText("Opening balance")]
        [EditMaskString(EditMaskKeys.Number)]
        [SummaryGroupFormat("{0}")]
        public Money OpeningBalance { get; }

        [CommonCategory]
        [DisplayText("Incomings")]
        [EditMaskString(EditMaskKeys.Number)]
        [SummaryGroupFormat("{0}")]
        public Money PeriodRevenue { get; }

        [CommonCategory]
        [DisplayText("Outgoings")]
        [EditMaskString(EditMaskKeys.Number)]
        [SummaryGroupFormat("{0}")]
        public Money PeriodExpense { get; }

        [CommonCategory]
        [DisplayText("Total turnover")]
        [EditMaskString(EditMaskKeys.Number)]
        [SummaryGroupFormat("{0}")]
        public Money TotalTurnover { get; }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.Number)]
        [SummaryGroupFormat("{0}")]
        public Money ClosingBalance { get; }

        public override string GetCaption()
        {
            // String concatenation turns a null part into an empty one, so with both parts null
            // only the space remains.
            return Server + " " + ExpenseOrRevenue;
        }

        public override string[] GetOrderProperties()
        {
            // Starts with RevenueGroup, in line with its GroupBy(0) role, then the operation type
            // and the five money columns from opening to closing balance.
            return new[]
            {
                nameof(RevenueGroup), nameof(ExpenseOrRevenue), nameof(OpeningBalance),
                nameof(PeriodRevenue), nameof(PeriodExpense), nameof(TotalTurnover),
                nameof(ClosingBalance)
            };
        }
    }
}
