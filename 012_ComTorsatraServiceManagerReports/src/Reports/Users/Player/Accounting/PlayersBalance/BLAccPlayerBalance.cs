/*
 * Turns one accounting balance row from the server into a report row holding the operation type
 * and two parallel sets of five amounts: ordinary money and bonus money. Each set runs from
 * opening balance through incomings, outgoings and turnover to closing balance. The constructor
 * converts every amount once with TLConverter, and the properties return the stored values. The
 * bonus columns sit in their own "Bonuses" category, are hidden by default and appear only when
 * the bonus money feature is on. GetOrderProperties sets the column order, and GetCaption labels a
 * row by its server and operation type.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.PlayersBalance
{
    /// <summary>
    /// Marked as a report that shows a single currency.
    /// </summary>
    [ReportWithSingleCurrency]
    [ClassVersion("1.2")]
    class BLAccPlayerBalance : BLReportBase
    {
        private readonly string operationType;
        private readonly Money openingBalance;
        private readonly Money periodRevenue;
        private readonly Money periodExpense;
        private readonly Money totalTurnover;
        private readonly Money closingBalance;
        private readonly Money openingBalanceBonus;
        private readonly Money periodRevenueBonus;
        private readonly Money periodExpenseBonus;
        private readonly Money totalTurnoverBonus;
        private readonly Money closingBalanceBonus;

        /// <summary>
        /// The ordinary and bonus amounts are read from separate transport fields but converted the
        /// same way, with false as the second GetMoney argument.
        /// </summary>
        protected BLAccPlayerBalance(TAccBalanceRow balance, IServer server) : base(balance, server)
        {
            operationType = balance.operationType;
            openingBalance = TLConverter.GetMoney(balance.openingBalance, false);
            periodRevenue = TLConverter.GetMoney(balance.periodRevenue, false);
            periodExpense = TLConverter.GetMoney(balance.periodExpense, false);
            totalTurnover = TLConverter.GetMoney(balance.totalTurnover, false);
            closingBalance = TLConverter.GetMoney(balance.closingBalance, false);

            openingBalanceBonus = TLConverter.GetMoney(balance.openingBalanceBonus, false);
            periodRevenueBonus = TLConverter.GetMoney(balance.periodRevenueBonus, false);
            periodExpenseBonus = TLConverter.GetMoney(balance.periodExpenseBonus, false);
            totalTurnoverBonus = TLConverter.GetMoney(balance.totalTurnoverBonus, false);
            closingBalanceBonus = TLConverter.GetMoney(balance.closingBalanceBonus, false);
        }

        /// <summary>
        /// Sets no field, so every amount and the operation type stay at their defaults.
        /// </summary>
        protected BLAccPlayerBalance()
        {
        }

        [CommonCategory]
        [DisplayText("Operation type")]
        public string OperationType
        {
            get { return operationType; }
        }

        /// <summary>
        /// Returns the same stored operationType value as OperationType, under a different header.
        /// </summary>
        [CommonCategory]
        [DisplayText("Money type")]
        public string MoneyType
        {
            get { return operationType; }
        }

        [CommonCategory]
        [DisplayText("Opening balance")]
        [EditMaskString(EditMaskKeys.money)]
        public Money OpeningBalance
        {
            get { return openingBalance; }
        }

        [CommonCategory]
        [DisplayText("Incomings")]
        [EditMaskString(EditMaskKeys.money)]
        public Money PeriodRevenue
        {
            get { return periodRevenue; }
        }

        [CommonCategory]
        [DisplayText("Outgoings")]
        [EditMaskString(EditMaskKeys.money)]
        public Money PeriodExpense
        {
            get { return periodExpense; }
        }

        [CommonCategory]
        [DisplayText("Total turnover")]
        [EditMaskString(EditMaskKeys.money)]
        public Money TotalTurnover
        {
            get { return totalTurnover; }
        }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.money)]
        public Money ClosingBalance
        {
            get { return closingBalance; }
        }

        /// <summary>
        /// Every bonus property shares this category name and its order value of 6, so all five are
        /// grouped together; the newline in each header text splits it across lines.
        /// </summary>
        [OrderedCategory("Bonuses", 6)]
        [DisplayText("Opening bonus balance\n")]
        [EditMaskString(EditMaskKeys.money)]
        [DefaultHidden]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money OpeningBalanceBonus
        {
            get { return openingBalanceBonus; }
        }


        [OrderedCategory("Bonuses", 6)]
        [DisplayText("Incomings\nbonus")]
        [EditMaskString(EditMaskKeys.money)]
        [DefaultHidden]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money PeriodRevenueBonus
        {
            get { return periodRevenueBonus; }
        }

        [OrderedCategory("Bonuses", 6)]
        [DisplayText("Outgoings\nbonus")]
        [EditMaskString(EditMaskKeys.money)]
        [DefaultHidden]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money PeriodExpenseBonus
        {
            get { return periodExpenseBonus; }
        }

        [OrderedCategory("Bonuses", 6)]
        [DisplayText("Total turnover\nbonus")]
        [EditMaskString(EditMaskKeys.money)]
        [DefaultHidden]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money TotalTurnoverBonus
        {
            get { return totalTurnoverBonus; }
        }

        [OrderedCategory("Bonuses", 6)]
        [DisplayText("Closing bonus\nbalance")]
        [EditMaskString(EditMaskKeys.money)]
        [DefaultHidden]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money ClosingBalanceBonus
        {
            get { return closingBalanceBonus; }
        }

        /// <summary>
        /// Joins the Server value's string form and the operation type with a space.
        /// </summary>
        public override string GetCaption()
        {
            return Server + " " + OperationType;
        }

        /// <summary>
        /// MoneyType is listed but OperationType is not, so the operation type shows once, under
        /// the "Money type" header. The ordinary amounts come before the bonus amounts, and each
        /// set keeps the opening-to-closing order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "MoneyType", "OpeningBalance", "PeriodRevenue", "PeriodExpense", "TotalTurnover",
                       "ClosingBalance", "OpeningBalanceBonus", "PeriodRevenueBonus", "PeriodExpenseBonus",
                       "TotalTurnoverBonus", "ClosingBalanceBonus",
                   };
        }
    }
}
