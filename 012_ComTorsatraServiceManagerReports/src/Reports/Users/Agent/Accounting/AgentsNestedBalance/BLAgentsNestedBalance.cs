/*
 * Wraps one row of the agent balance report. The transport constructor copies the balance and
 * operation type strings from a TAccBalanceRow and converts its five amounts to Money through
 * TLConverter, after which the row is read-only. Attributes on the read-only properties describe
 * each column to the report, and GetOrderProperties fixes the column order by property name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [ReportWithSingleCurrency]
    [ClassVersion("1.3")]
    internal class BLAgentsNestedBalance : BLReportBase
    {
        /// <summary>
        /// All seven fields are set once in the transport constructor, and the parameterless
        /// constructor leaves them at their defaults.
        /// </summary>
        private readonly string balance;
        private readonly string operationType;
        private readonly Money openingBalance;
        private readonly Money periodRevenue;
        private readonly Money periodExpense;
        private readonly Money totalTurnover;
        private readonly Money closingBalance;

        public BLAgentsNestedBalance(TAccBalanceRow transport, IServer server)
            : base(transport, server)
        {
            balance = transport.balance;
            operationType = transport.operationType;
            // Every amount goes through TLConverter.GetMoney, so the properties expose Money
            // rather than the raw transport values.
            openingBalance = TLConverter.GetMoney(transport.openingBalance);
            periodRevenue = TLConverter.GetMoney(transport.periodRevenue);
            periodExpense = TLConverter.GetMoney(transport.periodExpense);
            totalTurnover = TLConverter.GetMoney(transport.totalTurnover);
            closingBalance = TLConverter.GetMoney(transport.closingBalance);
        }

        /// <summary>
        /// Builds a row with every field at its default, and because the fields are readonly they
        /// can't be filled in afterwards.
        /// </summary>
        protected BLAgentsNestedBalance()
        {
        }

        [CommonCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.Any)]
        [GroupBy(0)]
        public string Balance
        {
            get { return balance; }
        }

        [CommonCategory]
        [DisplayText("Operation type")]
        public string OperationType
        {
            get { return this.operationType; }
        }

        [CommonCategory]
        [DisplayText("Opening balance")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.Any)]
        public Money OpeningBalance
        {
            get { return this.openingBalance; }
        }

        [CommonCategory]
        [DisplayText("Incomings")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.Any)]
        public Money PeriodRevenue
        {
            get { return this.periodRevenue; }
        }

        [CommonCategory]
        [DisplayText("Outgoings")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.Any)]
        public Money PeriodExpense
        {
            get { return this.periodExpense; }
        }

        [CommonCategory]
        [DisplayText("Total turnover")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.Any)]
        public Money TotalTurnover
        {
            get { return this.totalTurnover; }
        }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.Any)]
        public Money ClosingBalance
        {
            get { return this.closingBalance; }
        }

        public override string GetCaption()
        {
            // The caption is fixed and doesn't depend on the row's data.
            return "Agent Balance";
        }

        public override string[] GetOrderProperties()
        {
            // The names come from nameof, so renaming a property keeps this list in step. The
            // column order comes from this list, not from the order in which the properties are
            // declared.
            return new[]
                   {
                       nameof(Balance),
                       nameof(OperationType),
                       nameof(OpeningBalance),
                       nameof(PeriodRevenue),
                       nameof(PeriodExpense),
                       nameof(TotalTurnover),
                       nameof(ClosingBalance)
                   };
        }
    }
}
