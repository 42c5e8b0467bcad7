/*
 * Defines the report row for prepaid card balances. It copies one TAccUserBalance transport into
 * read-only fields and converts each amount to Money with TLConverter. The property attributes
 * give the column labels and money masks, and GroupBy puts the grouping on Balance.
 * GetOrderProperties sets the column order. The agent subclass keeps the same data but lists
 * LoginName first in place of Balance.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsBalance
{
  [ReportWithSingleCurrency]
  [ClassVersion("1.1")]
    class BLPrepaidCardsBalance : BLReportBase
    {
        protected BLPrepaidCardsBalance(TAccUserBalance transport, IServer server)
          : base(transport, server)
        {
            // The balance field is shown under the label "Owner" and is the report's grouping
            // column.
            this.balance = transport.balance;
            this.loginName = transport.loginName;
            // All five amounts go through the same GetMoney call with false, so they are converted
            // alike.
            this.closingBalance = TLConverter.GetMoney(transport.closingBalance, false);
            this.openingBalance = TLConverter.GetMoney(transport.openingBalance, false);
            this.operationType = transport.operationType;
            this.periodExpense = TLConverter.GetMoney(transport.periodExpense, false);
            this.periodRevenue = TLConverter.GetMoney(transport.periodRevenue, false);
            this.totalTurnover = TLConverter.GetMoney(transport.totalTurnover, false);
        }

        [CommonCategory]
        [DisplayText("Owner")]
        [GroupBy(0)]
        public string Balance { get { return this.balance; } }
        private readonly string balance;

        [CommonCategory]
        [DisplayText("Agent")]
        public string LoginName { get { return this.loginName; } }
        private readonly string loginName;

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money ClosingBalance { get { return this.closingBalance; } }
        private readonly Money closingBalance;

        [CommonCategory]
        [DisplayText("Opening balance")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money OpeningBalance { get { return this.openingBalance; } }
        private readonly Money openingBalance;

        [CommonCategory]
        [DisplayText("Parameter")]
        public string OperationType { get { return this.operationType; } }
        private readonly string operationType;

        [CommonCategory]
        [DisplayText("Outgoings")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money PeriodExpense { get { return this.periodExpense; } }
        private readonly Money periodExpense;

        [CommonCategory]
        [DisplayText("Incomings")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money PeriodRevenue { get { return this.periodRevenue; } }
        private readonly Money periodRevenue;

        [CommonCategory]
        [DisplayText("Turnover")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money TotalTurnover { get { return this.totalTurnover; } }
        private readonly Money totalTurnover;

        public override string GetCaption()
        {
            return "Prepaid Cards Balance";
        }

        /// <summary>
        /// Property names must match the public properties exactly. LoginName is left out here, so
        /// the plain report has no Agent column.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "Balance", "OperationType", "OpeningBalance", "PeriodRevenue", "PeriodExpense", "TotalTurnover", "ClosingBalance" };
        }

        #region Constructor support objects
        /// <summary>
        /// Parameterless constructor kept protected for the report framework; it leaves every field
        /// at its default value.
        /// </summary>
        protected BLPrepaidCardsBalance() { }
        #endregion
    }
    
    [Serializable]
    [ClassVersion("1.0")]
    class BLPrepaidCardsBalanceForAgent : BLPrepaidCardsBalance
    {
        protected BLPrepaidCardsBalanceForAgent(TAccUserBalance transport, IServer server)
          : base(transport, server)
        {
        }

        /// <summary>
        /// Same columns as the base report except that the Agent login takes the place of Owner.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "LoginName", "OperationType", "OpeningBalance", "PeriodRevenue", "PeriodExpense", "TotalTurnover", "ClosingBalance" };
        }

        #region Constructor support objects
        protected BLPrepaidCardsBalanceForAgent() { }
        #endregion
    }
}
