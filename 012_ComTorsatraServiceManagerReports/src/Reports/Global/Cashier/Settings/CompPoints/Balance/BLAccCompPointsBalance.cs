/*
 * Report row for a comp points balance over a period: opening balance, incomings, outgoings, total
 * turnover and closing balance, plus a label for the row kind. The transport constructor converts
 * each amount once with TLConverter.GetMoney into read-only fields. Each property has a display
 * category, a caption and the extra-large money mask. GetOrderProperties lists the columns in the
 * order they are shown.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Balance
{
    [ClassVersion("1.0")]
    internal class BLAccCompPointsBalance : BLReportBase
    {
        private readonly Money closingBalance;
        private readonly string expenseOrRevenue;
        private readonly Money openingBalance;
        private readonly Money periodExpense;
        private readonly Money periodRevenue;
        private readonly Money totalTurnover;

        /// <summary>
        /// Leaves every amount and the label at their default values, and only the base receives
        /// the server.
        /// </summary>
        public BLAccCompPointsBalance(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Every amount is converted with the same second argument, false, so all six are handled
        /// alike.
        /// </summary>
        public BLAccCompPointsBalance(TAccPlayerCompPointsBalance transport, IServer server) : base(transport,
            server)
        {
            closingBalance = TLConverter.GetMoney(transport.closingBalance, false);
            expenseOrRevenue = transport.expenseOrRevenue;
            openingBalance = TLConverter.GetMoney(transport.openingBalance, false);
            periodExpense = TLConverter.GetMoney(transport.periodExpense, false);
            periodRevenue = TLConverter.GetMoney(transport.periodRevenue, false);
            totalTurnover = TLConverter.GetMoney(transport.totalTurnover, false);
        }

        public override string GetCaption()
        {
            return "Comp points Balance";
        }

        /// <summary>
        /// Passes through the transport's expenseOrRevenue text as it is, with no conversion.
        /// </summary>
        [CommonCategory]
        [DisplayText("Outgoings/Incomings")]
        public string ExpenseOrRevenue
        {
            get { return expenseOrRevenue; }
        }

        [CommonCategory]
        [DisplayText("Opening balance")]
        [EditMaskString(EditMaskKeys.MoneyExtraLarge)]
        public Money OpeningBalance
        {
            get { return openingBalance; }
        }

        [CommonCategory]
        [DisplayText("Incomings")]
        [EditMaskString(EditMaskKeys.MoneyExtraLarge)]
        public Money PeriodRevenue
        {
            get { return periodRevenue; }
        }

        [CommonCategory]
        [DisplayText("Outgoings")]
        [EditMaskString(EditMaskKeys.MoneyExtraLarge)]
        public Money PeriodExpense
        {
            get { return periodExpense; }
        }

        [CommonCategory]
        [DisplayText("Total turnover")]
        [EditMaskString(EditMaskKeys.MoneyExtraLarge)]
        public Money TotalTurnover
        {
            get { return totalTurnover; }
        }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.MoneyExtraLarge)]
        public Money ClosingBalance
        {
            get { return closingBalance; }
        }

        /// <summary>
        /// The names must match the property names exactly. They run from the opening balance
        /// through the period figures to the closing balance.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "ExpenseOrRevenue",
                "OpeningBalance",
                "PeriodRevenue",
                "PeriodExpense",
                "TotalTurnover",
                "ClosingBalance"
            };
        }


        /// <summary>
        /// Parameterless protected constructor. It leaves every field at its default value.
        /// </summary>
        protected BLAccCompPointsBalance()
        {
        }
    }
}
